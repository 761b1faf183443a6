using System;
using System.IO;
using CyneRex.VsExt.VsTools;
using Xunit;

namespace CyneRex.VsExt.VsTools.Tests
{
    public class VisualStudioToolsTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "vstools-" + Guid.NewGuid().ToString("N"));
        private readonly string _sln;

        public VisualStudioToolsTests()
        {
            Directory.CreateDirectory(Path.Combine(_dir, "App"));
            Directory.CreateDirectory(Path.Combine(_dir, "Lib"));
            _sln = Path.Combine(_dir, "Test.sln");
            File.WriteAllText(_sln, @"
Microsoft Visual Studio Solution File, Format Version 12.00
# Visual Studio Version 17
Project(""{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"") = ""App"", ""App\App.csproj"", ""{11111111-1111-1111-1111-111111111111}""
EndProject
Project(""{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}"") = ""Lib"", ""Lib\Lib.csproj"", ""{22222222-2222-2222-2222-222222222222}""
EndProject
Global
	GlobalSection(SolutionConfigurationPlatforms) = preSolution
		Debug|Any CPU = Debug|Any CPU
		Release|Any CPU = Release|Any CPU
	EndGlobalSection
	GlobalSection(ProjectConfigurationPlatforms) = postSolution
		{11111111-1111-1111-1111-111111111111}.Debug|Any CPU.ActiveCfg = Debug|AnyCPU
		{11111111-1111-1111-1111-111111111111}.Release|Any CPU.ActiveCfg = Release|AnyCPU
		{22222222-2222-2222-2222-222222222222}.Release|Any CPU.ActiveCfg = Release|AnyCPU
	EndGlobalSection
EndGlobal
");
            File.WriteAllText(Path.Combine(_dir, "App", "App.csproj"), @"<Project ToolsVersion=""15.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup>
    <AssemblyName>MyApp</AssemblyName>
    <OutputType>Exe</OutputType>
    <OutputPath>bin\Any\</OutputPath>
  </PropertyGroup>
  <PropertyGroup Condition="" '$(Configuration)|$(Platform)' == 'Release|AnyCPU' "">
    <OutputPath>bin\Release\</OutputPath>
  </PropertyGroup>
</Project>");
            File.WriteAllText(Path.Combine(_dir, "Lib", "Lib.csproj"), @"<Project Sdk=""Microsoft.NET.Sdk"">
  <PropertyGroup>
    <TargetFramework>net48</TargetFramework>
    <AssemblyName>MyLib</AssemblyName>
  </PropertyGroup>
</Project>");
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ListProjectsAndConfigurations()
        {
            Assert.Equal("App,Lib", string.Join(",", VisualStudioTools.ListProjects(_sln)));
            Assert.Equal("Debug|Any CPU,Release|Any CPU", string.Join(",", VisualStudioTools.ListConfigurations(_sln)));
        }

        [Fact]
        public void FindsInstalledExtensionAndChecksItsVersion()
        {
            var ide = Path.Combine(_dir, "VS", "Common7", "IDE");
            Directory.CreateDirectory(Path.Combine(ide, "Extensions", "A"));
            Directory.CreateDirectory(Path.Combine(_dir, "User", "B"));
            File.WriteAllText(Path.Combine(ide, "master.pkgdef"),
                "[$RootKey$]\n\"ApplicationExtensionsFolder\"=\"$RootFolder$\\Common7\\IDE\\Extensions\"\n\"UserExtensionsRootFolder\"=\"" + Path.Combine(_dir, "User") + "\"\n");
            File.WriteAllText(Path.Combine(ide, "Extensions", "A", "ZenviRexVisualStudioExtension.pkgdef"), "");
            File.WriteAllText(Path.Combine(ide, "Extensions", "A", "manifest.json"), "{\"id\":\"ZenviRex\",\"version\":\"0.10\"}");
            File.WriteAllText(Path.Combine(_dir, "User", "B", "ZenviRexVisualStudioExtension.pkgdef"), "");
            File.WriteAllText(Path.Combine(_dir, "User", "B", "manifest.json"), "{\"id\":\"ZenviRex\",\"version\":\"0.11\"}");
            var vs = new InstalledVisualStudio { InstallationPath = Path.Combine(_dir, "VS"), InstallationVersion = "17.4.33103.184", InstanceId = "abc" };

            var ext = VisualStudioTools.FindInstalledZenviRexVisualStudioExtension(vs);

            Assert.Equal("ZenviRex", ext.Id);
            Assert.Equal(new Version(0, 11), ext.Version);
            Assert.True(VisualStudioTools.IsZenviRexVisualStudioExtensionCorrect(ext));
            Assert.False(VisualStudioTools.IsZenviRexVisualStudioExtensionCorrect(new VisualStudioExtension { Version = new Version(0, 10) }));
            Assert.False(VisualStudioTools.IsZenviRexVisualStudioExtensionCorrect(null));
        }
    }
}
