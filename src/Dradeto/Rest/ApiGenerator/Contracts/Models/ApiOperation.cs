/*
 * Ties an operation to the model it works with.
 */
namespace Dradeto.Rest.ApiGenerator.Contracts.Models;

public class ApiOperation
{
    public required ApiModel Model { get; init; }
}
