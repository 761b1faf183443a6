/*
 * Provides a fixed palette of log background colors, each pairing a resource display name with a
 * small square icon and a LogColor value. The static constructor builds every entry once, and all
 * readers of DefaultInfo share the same objects. Because the instance constructor is protected,
 * outside code reads this list instead of creating entries.
 */
using CyneRex.GlobalControls.Helpers;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogControl.Properties;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace CyneRex.LogControl
{
    public class LogBackColorInfo
    {
        public string Name { get; private set; }

        public Bitmap Image { get; private set; }

        public LogColor ColorType { get; private set; }

        public static readonly Size ImageSize;

        public static readonly ReadOnlyCollection<LogBackColorInfo> DefaultInfo;

        protected LogBackColorInfo(string name, Bitmap image, LogColor colorType)
        {
            Name = name;
            Image = image;
            ColorType = colorType;
        }

        static LogBackColorInfo()
        {
            // ImageSize must be set before DefaultInfo is built, since GetElement reads it for
            // each icon; swapped, icons would get an empty 0×0 size.
            ImageSize = new Size(14, 14);
            // List order fixes entry order, starting with LogColor.Default; AsReadOnly prevents
            // callers adding or removing entries.
            DefaultInfo = new List<LogBackColorInfo>()
            {
                GetElement(CyneRex_LogControlStringResources.стандартный, LogColor.Default),
                GetElement(CyneRex_LogControlStringResources.серый, LogColor.Gray),
                GetElement(CyneRex_LogControlStringResources.зеленый, LogColor.Green),
                GetElement(CyneRex_LogControlStringResources.бирюзовый, LogColor.Turquoise),
                GetElement(CyneRex_LogControlStringResources.голубой, LogColor.LightBlue),
                GetElement(CyneRex_LogControlStringResources.синий, LogColor.Blue),
                GetElement(CyneRex_LogControlStringResources.фиолетовый, LogColor.Violet),
                GetElement(CyneRex_LogControlStringResources.розовый, LogColor.Pink),
                GetElement(CyneRex_LogControlStringResources.красный, LogColor.Red),
                GetElement(CyneRex_LogControlStringResources.оранжевый, LogColor.Orange),
                GetElement(CyneRex_LogControlStringResources.желтый, LogColor.Yellow)
            }.AsReadOnly();
        }

        private static LogBackColorInfo GetElement(string name, LogColor colorType)
        {
            // Icon is a 14×14 rectangle filled with the color the shared style instance gives for
            // colorType.
            return new LogBackColorInfo(name, ZennoGraphicsHelper.GetRectangleIcon(ImageSize, StyleInfo.Instance.GetLogBackColor(colorType)), colorType);
        }
    }
}
