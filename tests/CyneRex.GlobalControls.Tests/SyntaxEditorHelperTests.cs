using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using CyneRex.GlobalControls.Helpers;
using Global.SettingsManager;
using Global.SettingsManager.Enums;
using Newtonsoft.Json.Linq;
using ThemeManager;
using Xunit;

namespace CyneRex.GlobalControls.Tests
{
    public class SyntaxEditorHelperTests : IDisposable
    {
        private readonly string _configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "GlobalControlsTests" + Guid.NewGuid().ToString("N"));

        public SyntaxEditorHelperTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        /// <summary>
        /// InitThemes reads the entry assembly's version, which the test host lacks: it runs as the
        /// entry assembly of its own process, which prints the applied macros keyword colour.
        /// </summary>
        public static void Main(string[] args)
        {
            ThemeVariables.IsDarkMode = args[0] == "dark";
            SyntaxEditorHelper.InitThemes();
            Console.Write(AmbientHighlightingStyleRegistry.Instance[AmbientHighlightingStyleRegistry.Instance.ClassificationTypes.First(type => type.Key == "MacrosKeyword")].Foreground.ToArgb());
        }

        private static int InitThemes(string mode)
        {
            var start = new ProcessStartInfo("mono", $"\"{new Uri(typeof(SyntaxEditorHelperTests).Assembly.CodeBase).LocalPath}\" {mode}") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string colour = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return int.Parse(colour);
            }
        }

        [Fact]
        public void InitThemes_WritesDefaults_RepairsOlderFiles_AndAppliesTheModesColours()
        {
            string file = Path.Combine(SettingsLocation.GetSettingsLocation(Products.Zennoposter, typeof(SyntaxEditorHelperTests).Assembly.GetName().Version.Major, Components.ZennoPoster_ZennoStudio), "SyntaxEditorColors.json");
            Assert.StartsWith(_folder, file);
            Assert.Equal(Color.FromArgb(90, 220, 255).ToArgb(), InitThemes("dark"));
            JObject saved = JObject.Parse(File.ReadAllText(file));
            Assert.Equal(33, ((JObject)saved["Dark"]).Count);
            Assert.Equal(33, ((JObject)saved["Light"]).Count);

            saved["Light"]["MacrosKeyword"] = "Red";
            ((JObject)saved["Dark"]).Remove("SEHtmlComment");
            ((JObject)saved["Light"]).Remove("SEFindMatchHighlight");
            ((JObject)saved["Light"])["SESelectedText"] = "Red";
            File.WriteAllText(file, saved.ToString());
            Assert.Equal(Color.Red.ToArgb(), InitThemes("light"));
            JObject repaired = JObject.Parse(File.ReadAllText(file));
            Assert.Equal("Red", (string)repaired["Light"]["MacrosKeyword"]);
            Assert.NotNull(repaired["Dark"]["SEHtmlComment"]);
            Assert.NotNull(repaired["Light"]["SEFindMatchHighlight"]);
            Assert.NotEqual("Red", (string)repaired["Light"]["SESelectedText"]);

            File.WriteAllText(file, "{ not json");
            InitThemes("light");
            Assert.Equal("Green", (string)JObject.Parse(File.ReadAllText(file))["Light"]["SEComment"]);
        }
    }
}
