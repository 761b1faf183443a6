using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using InstInterface;
using Microsoft.Win32;
using SupportLib;
using Xunit;

namespace Installer.Core.Tests
{
    /// <summary>
    /// The instruction of 022 run by the InstInterface engine, as the installation page runs it,
    /// into a temporary folder; the application data folder is moved there too.
    /// </summary>
    public class InstallEngineTests : IDisposable
    {
        private const string VersionKey = @"SOFTWARE\CyneRex\RU\ZenvalorDroidEnterprise Demo\2.4.5.0";
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\CyneRex ZenvalorDroidEnterprise Demo RU 2.4.5.0";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly RegistryCleanup registry = new RegistryCleanup(VersionKey, UninstallKey, @"Software\Microsoft\Windows\Windows Error Reporting");

        public InstallEngineTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "appdata"));
            // The installer program carries the pack and the other files the instruction extracts.
            Assembly.Load("Installer.Core");
        }

        public void Dispose()
        {
            registry.Dispose();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void InstallActions_InstallIntoTheFolder_AndUninstallActions_TakeItBackOut()
        {
            RecordingProcessor processor = new RecordingProcessor() { InstallPath = folder };
            Instructions.Instructions install = new Instructions.Instructions() { Status = ProductInstructionStatusEnum.Install, InstructionProcessor = processor };
            install.DoActions();

            string productFolder = Path.Combine(folder, "RU", "2.4.5.0");
            Assert.Equal("0,30,80,89,90,95,100,done True", string.Join(",", processor.Events));
            Assert.True(File.Exists(Path.Combine(productFolder, "Progs", "Settings", "settings.bck")));
            Assert.True(File.Exists(Path.Combine(productFolder, "uninstall.exe")));
            Assert.True(File.Exists(Path.Combine(productFolder, "Instructions.dll")));
            Assert.True(Directory.Exists(Path.Combine(folder, "appdata", "CyneRex", "ZenvalorDroid", "1")));
            Assert.True(Utils.CheckProductRegistration("CyneRex", "RU", "ZenvalorDroidEnterprise Demo", "2.4.5.0", out ProductDescription registered, out List<ProductDescription> others));
            Assert.Equal(install.InstallProductPath, registered.InstallDir);
            Assert.Equal(install.ProductDescription.BuildDate, registered.BuildDate);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(UninstallKey))
            {
                Assert.EndsWith("uninstall.exe\" /uninstall /ext", (string)key.GetValue("UninstallString"));
            }

            processor = new RecordingProcessor() { ChosenPath = folder };
            new Instructions.Instructions() { Status = ProductInstructionStatusEnum.Uninstall, InstructionProcessor = processor }.DoActions();

            Assert.Equal("0,0,0,10,90,100,done True", string.Join(",", processor.Events));
            Assert.False(Directory.Exists(Path.Combine(folder, "RU")));
            Assert.Null(Registry.CurrentUser.OpenSubKey(VersionKey));
            Assert.Null(Registry.CurrentUser.OpenSubKey(UninstallKey));
            Assert.True(Directory.Exists(Path.Combine(folder, "appdata", "CyneRex", "ZenvalorDroid", "1")));
        }

        [Fact]
        public void FailedAction_IsReported_AndRollbackUndoesTheActionsBeforeIt()
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "RU"), "a file where the product folder goes");
            RecordingProcessor processor = new RecordingProcessor() { InstallPath = folder };
            Instructions.Instructions install = new Instructions.Instructions() { Status = ProductInstructionStatusEnum.Install, InstructionProcessor = processor };

            install.DoActions();
            Assert.Equal("0,30,error ExtractFilesAction", string.Join(",", processor.Events));
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(VersionKey));

            install.RollbackActions();
            Assert.Equal("0,30,error ExtractFilesAction,done False", string.Join(",", processor.Events));
            Assert.Null(Registry.CurrentUser.OpenSubKey(VersionKey));
        }
    }
}
