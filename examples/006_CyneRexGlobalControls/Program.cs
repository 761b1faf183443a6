using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyneRex.GlobalControls.AdditionalControls;
using CyneRex.GlobalControls.AdditionalControls.Panels;
using CyneRex.GlobalControls.Forms;
using CyneRex.GlobalControls.Helpers;
using Global.SettingsManager;
using Global.SettingsManager.Enums;
using ThemeManager;

namespace GlobalControlsExample
{
    internal static class Program
    {
        // Usage: GlobalControlsExample.exe <seconds> <light|dark> <caption> <button text>...
        // Writes and applies the syntax editor colours, then shows a ZennoXtraForm with a MainFormControl
        // whose container holds a LabelButton per text (the first acts as a check button, each with a
        // colour icon) and a ProfileButton, printing their events; it closes after the given seconds.
        [STAThread]
        private static void Main(string[] args)
        {
            ThemeVariables.IsDarkMode = args[1] == "dark";
            ZenvalorSkin.Init();
            SyntaxEditorHelper.InitThemes();
            Console.WriteLine("Colours: " + Path.Combine(SettingsLocation.GetSettingsLocation(Products.Zennoposter, 1, Components.ZennoPoster_ZennoStudio), "SyntaxEditorColors.json"));

            ZennoXtraForm form = new ZennoXtraForm { Size = new Size(520, 260) };
            MainFormControl header = new MainFormControl { Dock = DockStyle.Fill, Caption = args[2], HelpLinkButtonType = HelpLinkButtonType.ByEvent };
            header.HelpLinkClicked += (sender, e) => Console.WriteLine("Help clicked");
            form.Controls.Add(header);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            header.ControlContainer.Controls.Add(buttons);
            Color[] colors = { Color.SeaGreen, Color.SteelBlue, Color.IndianRed, Color.Goldenrod };
            for (int i = 3; i < args.Length; i++)
            {
                LabelButton button = new LabelButton { SizeMode = LabelButtonSizeMode.Large, MainText = args[i], ActAsCheckButton = i == 3, CommonImage = ZennoGraphicsHelper.GetRectangleIcon(new Size(32, 32), colors[i % colors.Length]) };
                string text = args[i];
                button.CustomMouseClick += (sender, e) => Console.WriteLine($"Clicked {text}");
                button.CustomMouseEnter += (sender, e) => Console.WriteLine($"Entered {text}");
                button.CustomMouseLeave += (sender, e) => Console.WriteLine($"Left {text}");
                button.CustomCheckedChanged += (sender, e) => Console.WriteLine($"{text} checked: {((LabelButton)sender).Checked}");
                buttons.Controls.Add(button);
            }
            ProfileButton profile = new ProfileButton { SizeMode = LabelButtonSizeMode.Large, MainText = "Profile", AdditionalText = "user", CommonImage = ZennoGraphicsHelper.GetRectangleIcon(new Size(24, 24), Color.SlateGray) };
            profile.CustomMouseClick += (sender, e) => Console.WriteLine("Clicked Profile");
            buttons.Controls.Add(profile);
            Panel rounded = new Panel { Size = new Size(120, 70) };
            rounded.Paint += (sender, e) => e.Graphics.DrawRoundedRectangle(new Rectangle(0, 0, 120, 70), 20, Color.CornflowerBlue, 2, false);
            buttons.Controls.Add(rounded);

            Timer timer = new Timer { Interval = int.Parse(args[0]) * 1000 };
            timer.Tick += (sender, e) => form.Close();
            form.Shown += (sender, e) => timer.Start();
            form.FormClosed += (sender, e) => Console.WriteLine("Form closed");
            Application.Run(form);
        }
    }
}
