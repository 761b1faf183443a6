/*
 * Groups the layout settings of a control into one auto-size block and three per-mode blocks named
 * Small, Medium and Large. The container builds all four once in its constructor and gives each
 * the same parent control. It exposes them only through getters, so they are edited in place and
 * never replaced. Every setter in the settings classes returns early when the value is unchanged;
 * otherwise it stores the value and calls Refresh on the parent, which repaints the control at
 * once. With a null parent, values are stored without a repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Serializing;

namespace CyneRex.GlobalControls.AdditionalControls
{
    [TypeConverter(typeof(AppearanceObjectConverter))]
    public class LabelButtonLayout
    {
        /// <summary>
        /// All four settings objects share this parent, so a change in any of them repaints the
        /// same control.
        /// </summary>
        public LabelButtonLayout(Control parent)
        {
            Parent = parent;
            _autoSizeSettings = new AutoSizeSettings(parent);
            _settingsSmall = new ModeSettings(parent);
            _settingsMedium = new ModeSettings(parent);
            _settingsLarge = new ModeSettings(parent);
        }

        private readonly AutoSizeSettings _autoSizeSettings;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Control Parent { get; private set; }

        /// <summary>
        /// Content visibility makes the designer serialize the inner properties of this object
        /// rather than assign a new instance, which the getter-only property could not accept.
        /// </summary>
        [Description("Get or Set settings size in AutoSizeByContent Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AutoSizeSettings AutoSizeSettings
        {
            get { return _autoSizeSettings; }
        }

        private ModeSettings _settingsSmall;

        [Description("Get or Set element size in Small Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ModeSettings SettingsSmall
        {
            get { return _settingsSmall; }
        }

        private ModeSettings _settingsMedium;

        [Description("Get or Set element size in Medium Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ModeSettings SettingsMedium
        {
            get { return _settingsMedium; }
        }

        private ModeSettings _settingsLarge;

        [Description("Get or Set element size in Large Mode")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ModeSettings SettingsLarge
        {
            get { return _settingsLarge; }
        }
    }


    [TypeConverter(typeof(AppearanceObjectConverter))]
    public class AutoSizeSettings
    {
        /// <summary>
        /// Defaults are a vertical-mode width of 32, zero padding and an empty SVG image size.
        /// </summary>
        private int _widthForVerticalMode = 32;
        private Padding _padding = new Padding(0);
        private Size _svgImageSize = Size.Empty;

        public AutoSizeSettings(Control parent)
        {
            Parent = parent;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Control Parent { get; private set; }

        [Description("Get or Set width for vertical auto size mode. This setting need because width tunable in this mode")]
        public int WidthForVerticalMode
        {
            get { return _widthForVerticalMode; }
            set
            {
                // The equality check avoids a repaint when the same value is assigned again.
                if (_widthForVerticalMode == value) return;
                _widthForVerticalMode = value;
                Parent?.Refresh();
            }
        }

        [Description("Get or Set element padding in current Mode")]
        public Padding Padding
        {
            get { return _padding; }
            set
            {
                if (_padding == value) return;
                _padding = value;
                // Padding equality compares all four sides, so changing only one edge still
                // triggers a repaint.
                Parent?.Refresh();
            }
        }

        [Description("Get or Set svg image size in current Mode")]
        [Localizable(true)]
        [XtraSerializableProperty]
        public Size SvgImageSize
        {
            get { return _svgImageSize; }
            set
            {
                if (_svgImageSize == value) return;
                _svgImageSize = value;
                Parent?.Refresh();
            }
        }
    }

    [TypeConverter(typeof(AppearanceObjectConverter))]
    public class ModeSettings
    {
        /// <summary>
        /// Until they are set, the three modes hold identical values: empty size, empty SVG size,
        /// empty padding and text hidden.
        /// </summary>
        private Size _size = Size.Empty;
        private Size _svgImageSize = Size.Empty;
        private Padding _padding = Padding.Empty;
        private bool _showText;

        public ModeSettings(Control parent)
        {
            Parent = parent;
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Control Parent { get; private set; }

        [Description("Get or Set element size in current Mode")]
        [Localizable(true)]
        [XtraSerializableProperty]
        public Size Size
        {
            get { return _size; }
            set
            {
                if (_size == value) return;
                _size = value;
                // Refresh invalidates the parent and repaints it immediately; with a null parent
                // the value is only stored.
                Parent?.Refresh();
            }
        }

        [Description("Get or Set svg image size in current Mode")]
        [Localizable(true)]
        [XtraSerializableProperty]
        public Size SvgImageSize
        {
            get { return _svgImageSize; }
            set
            {
                if (_svgImageSize == value) return;
                _svgImageSize = value;
                Parent?.Refresh();
            }
        }

        [Description("Get or Set element padding in current Mode")]
        [Localizable(true)]
        [XtraSerializableProperty]
        public Padding Padding
        {
            get { return _padding; }
            set
            {
                if (_padding == value) return;
                _padding = value;
                Parent?.Refresh();
            }
        }

        [Description("Get or Set flag indicating whether the text should be displayed")]
        [Localizable(true)]
        [XtraSerializableProperty]
        [DefaultValue(false)]
        public bool ShowText
        {
            get { return _showText; }
            set
            {
                // Toggling ShowText also forces a repaint of the parent, so the text appears or
                // disappears at once.
                if (_showText == value) return;
                _showText = value;
                Parent?.Refresh();
            }
        }
    }
}
