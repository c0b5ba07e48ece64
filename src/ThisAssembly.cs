using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;

[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.7.115.8147")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "2.0.745.18328";
    internal const string AssemblyInformationalVersion = "2.0.745+4798f5ffc7";
    internal const string AssemblyName = "Dradeto.Rest.ApiGenerator.Contracts";
    internal const string AssemblyTitle = "Dradeto.Rest.ApiGenerator.Contracts";
    internal const string AssemblyVersion = "2.0.0.0";
    internal const string GitCommitId = "4798f5ffc753b66c8a7b295623d23e338dbc3194";
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = true;
    internal const string RootNamespace = "Dradeto.Rest.ApiGenerator.Contracts";
    internal static readonly DateTime GitCommitAuthorDate = new DateTime(638765948190000000L, global::System.DateTimeKind.Utc);
    internal static readonly DateTime GitCommitDate = new DateTime(638765977930000000L, global::System.DateTimeKind.Utc);
}
