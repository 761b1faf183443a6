using System;
using System.Windows.Forms;

namespace Global.Config
{
    /// <summary>
    /// Сведения о запущенном продукте: локаль сборки, вариант и версия (из атрибутов запущенной сборки).
    /// </summary>
    public class CommonConfig
    {
        private static readonly Lazy<CommonConfig> _instance = new Lazy<CommonConfig>(() => new CommonConfig());

        public static CommonConfig Instance => _instance.Value;

        /// <summary>
        /// Код локали в верхнем регистре, например "RU" или "EN".
        /// </summary>
        public string ProductLocale => BuildInfo.ProductLocale.ToUpperInvariant();

        public string ProductVariant => Application.ProductName;

        /// <summary>
        /// Версия продукта без метаданных сборки (части после '+').
        /// </summary>
        public string ProductVersion => Application.ProductVersion.Split('+')[0];
    }
}
