/*
 * Event data for saving an image, carrying a target path and image name, while ResourcePath is not
 * set by the constructor and stays null until assigned.
 */
using System;

namespace CyneRex.SyntaxEditor.CodeCreator.Args {
    public class SaveImageArgs : EventArgs {
        public string SavePath { get; set; }
        public string ImageName { get; set; }
        public string ResourcePath { get; set; }
        public SaveImageArgs(string savePath, string imageName) {
            SavePath = savePath;
            ImageName = imageName;
        }
    }
}
