using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace InstInterface
{
    /// <summary>
    /// A shortcut to a program of the installed product, made through the Windows Script Host.
    /// </summary>
    public class ProductShortcut
    {
        public ShortcutDestinationEnum Destination { get; set; }

        public string Name { get; set; }

        public string IconLocation { get; set; }

        public string TargetPath { get; set; }

        /// <summary>
        /// Desktop shortcuts go to the user's desktop, start menu ones to a folder named after the
        /// manufacturer; a shortcut that fails is logged and the others are still made.
        /// </summary>
        public static void CreateShortcuts(IProductInstallInstruction instruction, IProductInstallInstructionProcessor processor, List<ProductShortcut> shortcuts)
        {
            foreach (ProductShortcut shortcut in shortcuts)
            {
                try
                {
                    string folder = shortcut.Destination == ShortcutDestinationEnum.Desktop
                        ? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)
                        : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), instruction.ProductDescription.Manufacturer);
                    Directory.CreateDirectory(folder);
                    object shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell"));
                    object link = shell.GetType().InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { Path.Combine(folder, shortcut.Name + ".lnk") });
                    link.GetType().InvokeMember("TargetPath", BindingFlags.SetProperty, null, link, new object[] { shortcut.TargetPath });
                    link.GetType().InvokeMember("WorkingDirectory", BindingFlags.SetProperty, null, link, new object[] { Path.GetDirectoryName(shortcut.TargetPath) });
                    link.GetType().InvokeMember("IconLocation", BindingFlags.SetProperty, null, link, new object[] { shortcut.IconLocation });
                    link.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, link, null);
                    processor.ReportProgress(shortcut.Name, 100, true);
                }
                catch (Exception ex)
                {
                    Logger.Write(shortcut.Name, ex);
                }
            }
        }
    }
}
