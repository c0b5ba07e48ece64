/*
 * Holds a model's name and whether it is marked shared.
 */
namespace Dradeto.Rest.ApiGenerator.Contracts.Models;

public class ApiModel
{
    public required string Name { get; init; }

    public bool IsShared { get; init; }
}
