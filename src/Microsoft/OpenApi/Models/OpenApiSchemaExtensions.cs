/*
 * Checks whether OpenAPI schemas reference models that IsShared reports as shared across the given
 * operations. HasAnySharedModel looks only at the schema, its Items, and each direct property and
 * that property's Items. HasAnySharedModelOrEnum builds on it: it also counts enum values and
 * recurses through properties, allOf, oneOf, anyOf and Items. GetUnreferencedComponentSchemas uses
 * the shallow check to select component schemas by key.
 */
#pragma warning disable MA0048
using Dradeto.Rest.ApiGenerator.Contracts.Extensions;

namespace Microsoft.OpenApi.Models;

/// <summary>
/// An extension class to determine if a schema is shared on one or more models.
/// </summary>
[ExcludeFromCodeCoverage]
public static partial class OpenApiSchemaExtensions
{
    public static IReadOnlyDictionary<string, OpenApiSchema> GetUnreferencedComponentSchemas(
        this OpenApiComponents components,
        IReadOnlyDictionary<string, OpenApiSchema> currentSchemas,
        List<ApiOperation> apiOperationSchemaMaps)
    {
        var pages = new Dictionary<string, OpenApiSchema>();
        // Each entry is filtered by its own value, but the entry's key, not any referenced id, is
        // what gets looked up in the components.
        foreach (var s in currentSchemas.Where(x => OpenApiSchemaExtensions.HasAnySharedModel(x.Value, apiOperationSchemaMaps)))
        {
            if (pages.ContainsKey(s.Key))
            {
                continue;
            }

            // A key missing from components.Schemas leaves page null, so that entry is dropped.
            components.Schemas.TryGetValue(s.Key, out var page);
            if (page != null)
            {
                pages.Add(s.Key, page);
            }
        }

        return pages;
    }

    /// <summary>
    /// The null-conditional skips a missing Items. Only references up to one property level deep
    /// are tested, including the schema's own Reference.
    /// </summary>
    public static bool HasAnySharedModel(
        this OpenApiSchema schema,
        IList<ApiOperation> apiOperationSchemaMaps)
        => new[] { schema, schema.Items }
            .Concat(schema.Properties.Values.SelectMany(x => new[] { x, x.Items }))
            .Any(x => x?.Reference?.Id is { } id && apiOperationSchemaMaps.IsShared(id));

    /// <summary>
    /// Defaults to recursing into properties.
    /// </summary>
    public static bool HasAnySharedModelOrEnum(
        this OpenApiSchema schema,
        IList<ApiOperation> apiOperationSchemaMaps)
        => OpenApiSchemaExtensions.HasAnySharedModelOrEnum(schema, apiOperationSchemaMaps, recursiveProperties: true);

    public static bool HasAnySharedModelOrEnum(
        this OpenApiSchema schema,
        IList<ApiOperation> apiOperationSchemaMaps,
        bool recursiveProperties)
    {
        if (OpenApiSchemaExtensions.HasAnySharedModel(schema, apiOperationSchemaMaps))
        {
            return true;
        }

        // Any enum value makes the result true, even without a shared reference.
        if (schema.Enum.Any())
        {
            return true;
        }

        // Nested properties are always searched with recursion on, whatever the caller's flag.
        if (recursiveProperties &&
            schema.Properties.Values.Any(x => OpenApiSchemaExtensions.HasAnySharedModelOrEnum(x, apiOperationSchemaMaps, true)))
        {
            return true;
        }

        // Composition members inherit the caller's flag.
        foreach (var s in schema.AllOf)
        {
            if (OpenApiSchemaExtensions.HasAnySharedModelOrEnum(s, apiOperationSchemaMaps, recursiveProperties))
            {
                return true;
            }
        }

        foreach (var s in schema.OneOf)
        {
            if (OpenApiSchemaExtensions.HasAnySharedModelOrEnum(s, apiOperationSchemaMaps, recursiveProperties))
            {
                return true;
            }
        }

        foreach (var s in schema.AnyOf)
        {
            if (OpenApiSchemaExtensions.HasAnySharedModelOrEnum(s, apiOperationSchemaMaps, recursiveProperties))
            {
                return true;
            }
        }

        // Items is tested last and is skipped when null.
        return schema.Items != null && OpenApiSchemaExtensions.HasAnySharedModelOrEnum(schema.Items, apiOperationSchemaMaps, recursiveProperties);
    }
}
