using System;
using System.IO;
using System.Linq;
using CyneRex.VsExt.DataModel;

namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// ВС, установленная на клиентской машине.
	/// </summary>
	public class InstalledVisualStudio
	{
		public string InstanceId { get; set; }
		
		/// <summary>
		/// Состояние инстанса.
		/// </summary>
		public Microsoft.VisualStudio.Setup.Configuration.InstanceState InstanceState { get; set; }

		/// <summary>
		/// Major версия продукта, например 15, 16 или 17.
		/// </summary>
		public string ProductLineVersion { get; set; }

		/// <summary>
		/// Major версия продукта, например 15, 16 или 17, или 0, в случае, если <see cref="ProductLineVersion"/> не содержит валидного значения.
		/// </summary>
		public int ProductLine
		{
			get
			{
				// A missing or non-numeric ProductLineVersion gives 0 rather than throwing.
				if (int.TryParse(ProductLineVersion, out var pli)) return pli;
				return 0;
			}
		}
		
		/// <summary>
		/// Текстовое представление версии.
		/// </summary>
		public string InstallationVersion { get; set; }
		
		/// <summary>
		/// Версия.
		/// </summary>
		public ulong Version { get; set; }
		
		/// <summary>
		/// Мажорный номер версии.
		/// </summary>
		public int MajorVersion
		{
			get
			{
				// "17.4.33103.184" splits to "17", "4", ... and yields 17; an empty or non-numeric
				// first part yields 0. Throws if InstallationVersion is null.
				var split = InstallationVersion.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
				if (split.Length > 0 && int.TryParse(split[0], out var major))
					return major;

				return 0;
			}
		}
		
		/// <summary>
		/// Путь к файлам IDE.
		/// </summary>
		public string InstallationPath { get; set; }

		/// <summary>
		/// Путь к devenv.exe
		/// </summary>
		public string DevEnvPath => Path.Combine(InstallationPath, "Common7\\IDE", "devenv.exe");
		
		/// <summary>
		/// Код продукта, например, Microsoft.VisualStudio.Product.Community
		/// </summary>
		public string Product { get; set; }

		/// <summary>
		/// Код SKU, например, Community; для вариантов, начинающихся с Pro, возвращает Pro.
		/// </summary>
		public string Sku
		{
			get
			{
				// "Microsoft.VisualStudio.Product.Enterprise" gives "Enterprise"; a null Product
				// gives null.
				var sku = Product?.Replace("Microsoft.VisualStudio.Product.", "");
				// The match ignores case, so any value beginning with "pro" becomes "Pro".
				if (sku != null && sku.StartsWith("Pro", StringComparison.InvariantCultureIgnoreCase))
					return "Pro";

				return sku;
			}
		}

		/// <summary>
		/// False when Product is null or not in the list.
		/// </summary>
		public bool IsVisualStudio => VsIntegrationConst.VisualStudioProducts.Contains(Product);
	}
}
