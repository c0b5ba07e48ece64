/*
 * Checks IsShared on an operation list: the first model whose name matches exactly decides the
 * result, so a later duplicate name is ignored.
 */
using Dradeto.Rest.ApiGenerator.Contracts.Extensions;
using Dradeto.Rest.ApiGenerator.Contracts.Models;

namespace Dradeto.Rest.ApiGenerator.Contracts.Tests;

public class ApiOperationSchemaMapExtensionsTests
{
    [Fact]
    public void IsSharedTakesTheFirstExactNameMatch()
    {
        IList<ApiOperation> operations =
        [
            new() { Model = new() { Name = "Pet", IsShared = true } },
            new() { Model = new() { Name = "Pet", IsShared = false } },
        ];

        Assert.True(operations.IsShared("Pet"));
        // The name lookup is case-sensitive, and a missing name yields false.
        Assert.False(operations.IsShared("pet"));
        Assert.False(operations.IsShared("Order"));
    }
}
