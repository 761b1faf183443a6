/*
 * Holds the image and back-color settings of a LabelButton and sends every change through two
 * notifications. Each setter ignores a value equal to the current one. Otherwise it raises
 * PropertyChanging with an AppearancePropertyArgs that carries the old value in Object and the
 * proposed one in NewValue. It then stores whatever NewValue holds after the handlers ran and
 * raises PropertyChanged with the same args object. PropertyChanging handlers can therefore
 * rewrite a value before it is stored, and the two image collections are read from the owning
 * button rather than held here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Serializing;

namespace CyneRex.GlobalControls.AdditionalControls
{
    [TypeConverter(typeof(AppearanceObjectConverter))]
    public class LabelButtonAppearance
    {
        /// <summary>
        /// Both indexes start at -1, which is also the value the setters fall back to when no
        /// usable index arrives.
        /// </summary>
        private int _imageIndex16 = -1;
        private int _imageIndex32 = -1;
        private Image _image;
        private Color _backColor;

        /// <summary>
        /// The parent is fixed at construction and is used only to reach its image collections.
        /// </summary>
        public LabelButtonAppearance(LabelButton parent)
        {
            Parent = parent;
        }

        [Category("1stProperties.Events")]
        [Description("Occurs when any property changed")]
        public event EventHandler<AppearancePropertyArgs> PropertyChanged;

        [Category("1stProperties.Events")]
        [Description("Occurs when any property changing. You can change new value of the property")]
        public event EventHandler<AppearancePropertyArgs> PropertyChanging;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public LabelButton Parent { get; private set; }

        [Description("Get or Set an array of pictures of size 32x32")]
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        [DefaultValue(null)]
        [Browsable(false)]
        public ImageCollection Images32 => Parent?.Images32;

        [Description("Get or Set an array of pictures of size 16x16")]
        [TypeConverter(typeof(ImageCollectionImagesConverter))]
        [DefaultValue(null)]
        [Browsable(false)]
        public ImageCollection Images16 => Parent?.Images16;

        [Description("Gets or sets the image for button.")]
        [Editor("DevExpress.Utils.Design.DXImageEditor, " + "DevExpress.Design.v18.2", typeof(UITypeEditor))]
        [DefaultValue(null)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Image Image
        {
            get { return _image; }
            set
            {
                if (_image == value)
                    return;
                // Object carries the old image and NewValue the proposed one, so handlers can
                // compare both.
                var args = new AppearancePropertyArgs { Object = Image, ObjectType = typeof(Image), AppearancePropertyType = AppearancePropertyType.Image, NewValue = value };
                PropertyChanging?.Invoke(this, args);
                // If a handler replaced NewValue with something that is not an Image, the as-cast
                // stores null.
                _image = args.NewValue as Image;
                PropertyChanged?.Invoke(this, args);
            }
        }

        [Description("Get or Set the index of the image from the array Images32")]
        [ImageList("Images32")]
        [Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
        [DefaultValue(-1)]
        public int ImageIndex32
        {
            get { return _imageIndex32; }
            set
            {
                if (value == _imageIndex32)
                    return;
                // Indexes below -1 are clamped, so setting -5 passes -1 to the handlers.
                int? args = value;
                if (value < -1)
                    args = -1;
                var opArgs = new AppearancePropertyArgs { Object = ImageIndex32, ObjectType = typeof(int), AppearancePropertyType = AppearancePropertyType.ImageIndex32, NewValue = args };
                PropertyChanging?.Invoke(this, opArgs);
                // A handler that puts null or a non-int into NewValue leaves the index at -1; for
                // example, NewValue = "3" yields -1, not 3.
                args = opArgs.NewValue as int?;
                _imageIndex32 = args ?? -1;
                PropertyChanged?.Invoke(this, opArgs);
            }
        }

        [Description("Get or Set the index of the image from the array Images16")]
        [ImageList("Images16")]
        [Editor(typeof(ImageIndexesEditor), typeof(UITypeEditor))]
        [DefaultValue(-1)]
        public int ImageIndex16
        {
            get { return _imageIndex16; }
            set
            {
                if (value == _imageIndex16)
                    return;
                int? args = value;
                if (value < -1)
                    args = -1;
                // Uses the same clamping and fallback as ImageIndex32 but is tagged ImageIndex16,
                // so handlers can tell the two apart.
                var opArgs = new AppearancePropertyArgs { Object = ImageIndex16, ObjectType = typeof(int), AppearancePropertyType = AppearancePropertyType.ImageIndex16, NewValue = args };
                PropertyChanging?.Invoke(this, opArgs);
                args = opArgs.NewValue as int?;
                _imageIndex16 = args ?? -1;
                PropertyChanged?.Invoke(this, opArgs);
            }
        }

        [RefreshProperties(RefreshProperties.All)]
        [Category("1stProperties.Style")]
        [Description("Get or Set the background color in a calm state")]
        [Editor("DevExpress.Utils.Design.DXBackSkinColorEditor, " + "DevExpress.Design.v18.2, Version=18.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
        [TypeConverter(typeof(DevExpress.Utils.Colors.DXSkinColorConverter))]
        [DXDisplayName(typeof(ResFinder), "PropertyNamesRes", "DevExpress.Utils.AppearanceObject.BackColor")]
        [XtraSerializableProperty]
        [Localizable(true)]
        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                if (_backColor == value) return;
                var args = new AppearancePropertyArgs { Object = BackColor, ObjectType = typeof(Color), AppearancePropertyType = AppearancePropertyType.BackColor, NewValue = value };
                PropertyChanging?.Invoke(this, args);
                // If NewValue is not a Color after the handlers ran, Color.Empty is stored.
                _backColor = args.NewValue as Color? ?? Color.Empty;
                PropertyChanged?.Invoke(this, args);
            }
        }
    }

    /// <summary>
    /// One instance is passed to both PropertyChanging and PropertyChanged. The changed event
    /// therefore sees whatever NewValue the changing handlers left, together with the old value in
    /// Object.
    /// </summary>
    public class AppearancePropertyArgs
    {
        public object Object { get; set; }

        public Type ObjectType { get; set; }

        public AppearancePropertyType AppearancePropertyType { get; set; }

        public object NewValue { get; set; }
    }
}
