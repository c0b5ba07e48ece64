/*
 * Reports whether the first operation whose model name matches a schema key exactly, by
 * case-sensitive ordinal comparison, marks that model as shared.
 */
using Dradeto.Rest.ApiGenerator.Contracts.Models;

namespace Dradeto.Rest.ApiGenerator.Contracts.Extensions;

public static class ApiOperationSchemaMapExtensions
{
    public static bool IsShared(
        this IList<ApiOperation> apiOperationSchemaMaps,
        string schemaKey)
    {
        var apiOperation = apiOperationSchemaMaps.FirstOrDefault(x => x.Model.Name.Equals(schemaKey, StringComparison.Ordinal));
        // If no operation matches, the result is false.
        return apiOperation?.Model.IsShared ?? false;
    }
}
