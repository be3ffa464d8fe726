#pragma warning disable
using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.255.64262")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute()]
internal static class ThisAssembly
{
    internal const string AssemblyConfiguration = "Release";
    internal const string AssemblyFileVersion = "0.16.1.23980";
    internal const string AssemblyInformationalVersion = "0.16.1+ac5d9b4e08";
    internal const string AssemblyName = "Welrator.Debug.CLI.Commons";
    internal const string AssemblyTitle = "Welrator.Debug.CLI.Commons";
    internal const string AssemblyVersion = "0.16.0.0";
    internal const string GitCommitId = "ac5d9b4e08e9e3745b734a9aa4b793cb5f6265f6";
    internal const bool IsPrerelease = false;
    internal const bool IsPublicRelease = true;
    internal const string RootNamespace = "Welrator.Debug.CLI.Commons";
    internal static readonly DateTime GitCommitDate = new DateTime(637830308640000000, DateTimeKind.Utc);
}
