// Stand-in for DevExpress.Utils.FormatInfo: how a value is shown as text.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }

        public string FormatString { get; set; } = string.Empty;

        internal string GetDisplayText(object value)
        {
            return FormatType != FormatType.None && value is IFormattable formattable && !string.IsNullOrEmpty(FormatString)
                ? formattable.ToString(FormatString, CultureInfo.CurrentCulture)
                : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
