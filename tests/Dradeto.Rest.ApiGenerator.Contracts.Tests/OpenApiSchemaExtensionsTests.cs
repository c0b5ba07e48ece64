/*
 * Tests the OpenAPI schema extensions on components parsed from inline YAML, with an operation
 * list where Pet is shared and Tag is not. One theory checks which schemas reach a shared model or
 * enum, the other which component schemas are returned.
 */
using Dradeto.Rest.ApiGenerator.Contracts.Models;
using Microsoft.OpenApi.Models;
using Microsoft.OpenApi.Readers;

namespace Dradeto.Rest.ApiGenerator.Contracts.Tests;

public class OpenApiSchemaExtensionsTests
{
    /// <summary>
    /// Each schema reaches Pet or Tag differently: directly, as a property, through allOf, as array
    /// items, or by an enum two levels deep.
    /// </summary>
    private const string Yaml = """
        openapi: 3.0.1
        info: { title: Pets, version: '1' }
        paths: {}
        components:
          schemas:
            Pet: { type: object }
            Tag: { type: object }
            Owner: { properties: { pet: { $ref: '#/components/schemas/Pet' } } }
            Kennel: { properties: { pets: { type: array, items: { $ref: '#/components/schemas/Pet' } } } }
            Composed: { allOf: [ { $ref: '#/components/schemas/Pet' } ] }
            Pets: { type: array, items: { $ref: '#/components/schemas/Pet' } }
            PetList: { type: array, items: { allOf: [ { $ref: '#/components/schemas/Pet' } ] } }
            Nested: { properties: { inner: { properties: { color: { type: string, enum: [ red ] } } } } }
            Tagged: { properties: { tag: { $ref: '#/components/schemas/Tag' } } }
        """;

    /// <summary>
    /// Parsed once and shared by every test, with parser diagnostics discarded.
    /// </summary>
    private static readonly OpenApiComponents Components = new OpenApiStringReader().Read(Yaml, out _).Components;

    private static readonly List<ApiOperation> Operations =
    [
        new() { Model = new() { Name = "Pet", IsShared = true } },
        new() { Model = new() { Name = "Tag", IsShared = false } },
    ];

    [Theory]
    [InlineData("Nested", null, true)]
    [InlineData("Nested", false, false)]
    [InlineData("Owner", false, true)]
    [InlineData("Composed", false, true)]
    [InlineData("PetList", false, true)]
    [InlineData("Tagged", true, false)]
    public void HasAnySharedModelOrEnumWalksTheSchema(string key, bool? recursiveProperties, bool expected)
    {
        var schema = Components.Schemas[key];

        // A null flag calls the overload without it, so Nested is expected to reach its inner enum
        // by default but not with false.
        var actual = recursiveProperties is { } recursive
            ? schema.HasAnySharedModelOrEnum(Operations, recursive)
            : schema.HasAnySharedModelOrEnum(Operations);

        Assert.Equal(expected, actual);
    }

    [Fact]
    public void GetUnreferencedComponentSchemasKeepsComponentsHoldingASharedModel()
    {
        // Copying into a new dictionary keeps the added Extra alias of Owner's instance out of the
        // shared components.
        var current = new Dictionary<string, OpenApiSchema>(Components.Schemas) { ["Extra"] = Components.Schemas["Owner"] };

        var pages = Components.GetUnreferencedComponentSchemas(current, Operations);

        // Sorting removes dependence on dictionary order, and Extra is not expected back.
        Assert.Equal(["Kennel", "Owner", "Pet", "Pets"], pages.Keys.Order());
        Assert.All(pages, x => Assert.Same(Components.Schemas[x.Key], x.Value));
    }
}
