/*
 * Dark-palette styles for the start, successful-end and failed-end nodes, plus the menu image for
 * static blocks. The three node styles are identical to the light variant's; only the image
 * resource differs.
 */
using System.Drawing;
using DevExpress.Utils.Svg;
using ThemeManager.Properties;

namespace ThemeManager.DiagramThemes
{
    public abstract class AEachActionsDarkTheme : AEachActionsTheme
    {
        #region Static fields and constants

        /// <summary>
        /// The start node keeps a light blue fill with black text even on the dark palette.
        /// </summary>
        public override StartActionSettings StartColor { get; } =
            new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(209, 229, 245),
                BorderColor = Color.FromArgb(121, 171, 221),
                FontColor = Color.Black,
                LineColor = Color.Gray,
            };

        public override StartActionSettings GoodEndColor { get; } =
            new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(50, 180, 140),
                BorderColor = Color.FromArgb(50, 180, 140),
                FontColor = Color.White,
                LineColor = Color.Gray,
            };

        public override StartActionSettings BadEndColor { get; } =
            new StartActionSettings
            {
                BackgroundColor = Color.FromArgb(235, 90, 90),
                BorderColor = Color.FromArgb(235, 90, 90),
                FontColor = Color.White,
                LineColor = Color.Gray,
            };

        /// <summary>
        /// The resource is cast to SvgImage once, when the theme is constructed, and the property
        /// returns that same object afterwards.
        /// </summary>
        public override SvgImage StaticBlockBarMenuImage { get; } = (SvgImage)Resources.DefaultStaticBlockBarMenuDark;

        #endregion
    }
}
