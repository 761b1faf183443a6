using System.Collections.Generic;
using System.Linq;
using InstInterface;
using InstInterface.InstallerActions;
using Xunit;

namespace Instructions.Tests
{
    public class InstructionsTests
    {
        private class Lists : Instructions
        {
            public List<InstallerAction> Install() => InstallActions();
            public List<InstallerAction> Uninstall() => UninstallActions();
            public List<InstallerAction> Update() => UpdateActions();
            public List<InstallerAction> Reinstall() => ReinstallActions();
        }

        private static string Describe(List<InstallerAction> actions)
        {
            return string.Join(",", actions.Select(action => action.GetType().Name.Replace("Action", "") + ":" + action.StartPercent));
        }

        [Fact]
        public void Description_NamesTheDemoProduct()
        {
            Instructions instructions = new Instructions();
            ProductDescription product = instructions.ProductDescription;

            Assert.Equal("CyneRex|ZenvalorDroidEnterprise Demo|2.4.5.0|RU|1187", string.Join("|", product.Manufacturer, product.Name, product.Version, product.Locale, product.ProductSize));
            Assert.Equal(@"SOFTWARE\CyneRex\RU\ZenvalorDroidEnterprise Demo\2.4.5.0", product.RegistryPath);
            Assert.Equal(16, product.Icon.Width);
            Assert.Equal("true", instructions.GetCustomParam("IsDemoWithLicense"));
            Assert.Null(instructions.GetCustomParam("DemoMode"));
        }

        [Fact]
        public void Requirements_AreTheSystemAndTheRuntimes()
        {
            List<string> requirements = new Instructions().GetRequirements().Select(requirement => requirement.ToString()).ToList();

            Assert.Equal("Windows 1.0.0.0|0 MB of free memory|Windows Management Instrumentation|InstInterface.Requirements.BitGuardWarningRequirement|.NET Framework v4.5.2|"
                + "Microsoft Visual C++ 2013 x86 Redistributable|Microsoft Visual C++ 2013 x64 Redistributable|Microsoft Visual C++ 2015 x86 Redistributable|Microsoft Visual C++ 2015 x64 Redistributable",
                string.Join("|", requirements));
        }

        [Fact]
        public void ActionLists_UpdateAndReinstallRescaleInstallAndUninstall()
        {
            Lists instructions = new Lists();

            Assert.Equal("RegisterProduct:0,ExtractFiles:30,ExtractFiles:80,SaveFileFromResource:89,CreateUninstaller:90,SetLicenses:95", Describe(instructions.Install()));
            Assert.Equal("KillProcesses:0,GetFileList:0,Custom:0,RemoveFiles:10,UnregisterProduct:90", Describe(instructions.Uninstall()));
            Assert.Equal("RegisterProduct:0,ExtractFiles:15,ExtractFiles:40,SaveFileFromResource:44,CreateUninstaller:45,SetLicenses:47,"
                + "KillProcesses:50,GetFileList:50,Custom:50,RemoveFiles:55,UnregisterProduct:95", Describe(instructions.Update()));
            Assert.Equal("KillProcesses:0,GetFileList:0,Custom:0,RemoveFiles:5,UnregisterProduct:45,"
                + "RegisterProduct:50,ExtractFiles:65,ExtractFiles:90,SaveFileFromResource:94,CreateUninstaller:95,SetLicenses:97", Describe(instructions.Reinstall()));

            List<InstallerAction> uninstall = instructions.Uninstall();
            Assert.Same(((GetFileListAction)uninstall[1]).PathList, ((RemoveFilesAction)uninstall[3]).PathList);
        }

        [Fact]
        public void InstallActions_CarryTheSettingsAndAddOnsOfTheUpdatedProduct()
        {
            Lists instructions = new Lists() { OldExternalAssembliesPath = @"C:\Old\ExternalAssemblies" };
            Assert.Equal("RegisterProduct:0,ExtractFiles:30,CopyFolder:79,ExtractFiles:80,SaveFileFromResource:89,CreateUninstaller:90,SetLicenses:95", Describe(instructions.Install()));

            instructions.UpdatedProduct = new ProductDescription() { InstallDir = @"C:\Old", OldInstallStyle = true };
            List<InstallerAction> actions = instructions.Install();

            Assert.True(instructions.ImportOldSettings);
            Assert.Equal("RegisterProduct:0,ExtractFiles:30,CopyFolder:71,CopyFolder:73,CopyFolder:75,CopyFolder:77,CopyFolder:79,ExtractFiles:80,SaveFileFromResource:89,CreateUninstaller:90,SetLicenses:95", Describe(actions));
            Assert.Equal(@"C:\Old\Progs\ExternalAssemblies", ((CopyFolderAction)actions[6]).FolderPath);
            Assert.Contains("globalsettings.settings", ((CopyFolderAction)actions[3]).WhiteList);

            instructions.UpdatedProduct = new ProductDescription() { InstallDir = @"C:\Old" };
            Assert.Contains("CopyFolder:71,CopyFolder:73", Describe(instructions.Install()));
        }
    }
}
