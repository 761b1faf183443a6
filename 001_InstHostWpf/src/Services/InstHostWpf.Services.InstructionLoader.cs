/*
 * Picks the one product installation instruction that the installer will run and decides its
 * status (install, reinstall, update, uninstall or unknown). LoadSoftInstructions chooses the
 * assemblies to search and hands each to LoadInstruction, which creates the first type that
 * matches the instruction interface. It then compares that product with registered installations
 * to set its status, the chosen path and the sorted list of other installed products. The shared
 * singleton keeps these results, so the product property is null until LoadSoftInstructions has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using StringResources;
using InstHost;
using InstInterface;
using Instructions;
using SupportLib;

namespace InstHostWpf.Services
{
	/// <summary>
	/// Process-wide holder for the selected instruction; callers reach it through GetInstance
	/// rather than a constructor.
	/// </summary>
	internal class InstructionLoader
	{
		private static InstructionLoader instance;

		public IProductInstallInstruction product { get; private set; }

		public List<ProductDescription> OtherProducts { get; private set; }

		public string ChoosenPath { get; set; }

		private InstructionLoader()
		{
			OtherProducts = new List<ProductDescription>();
		}

		public static InstructionLoader GetInstance()
		{
			// The instance is created lazily on the first call, and later calls return that same
			// object.
			return instance ?? (instance = new InstructionLoader());
		}

		public void LoadSoftInstructions(IProductInstallInstructionProcessor processor)
		{
			string interfaceNamespace = ResourceStrings.GetString(-204816246);
			string interfaceName = ResourceStrings.GetString(-204816194);
			// In external mode every file in the application's base directory that matches the
			// pattern is tried. Otherwise only the assembly that defines the type returned by
			// Loader.Init is searched.
			if (EntryPoint.ExtInstallInstruction)
			{
				string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
				Logger.Write(ResourceStrings.GetString(-204816161) + baseDirectory);
				string[] files = System.IO.Directory.GetFiles(baseDirectory, ResourceStrings.GetString(-204816150));
				foreach (string fileName in files)
				{
					try
					{
						Assembly loadedAssembly;
						// A file that cannot be loaded as an assembly is logged and skipped, so
						// the remaining files are still tried.
						try
						{
							loadedAssembly = Assembly.LoadFile(fileName);
						}
						catch (Exception ex)
						{
							Logger.Write(string.Empty, ex);
							continue;
						}
						LoadInstruction(loadedAssembly, interfaceNamespace, interfaceName, processor);
					}
					catch (Exception loadEx)
					{
						Logger.Write(string.Empty, loadEx);
					}
				}
				// The external branch returns here without the null-product check that the
				// built-in branch makes below.
				return;
			}
			Assembly assembly = Assembly.GetAssembly(Loader.Init());
			try
			{
				LoadInstruction(assembly, interfaceNamespace, interfaceName, processor);
				if (product == null)
				{
					// Thrown only so that the catch below logs that no instruction was found; the
					// caller gets no exception.
					throw new Exception(ResourceStrings.GetString(-204816362));
				}
			}
			catch (Exception instructionEx)
			{
				Logger.Write(string.Empty, instructionEx);
			}
		}

		private void LoadInstruction(Assembly assembly, string interfaceNamespace, string interfaceName, IProductInstallInstructionProcessor processor)
		{
			Type[] types = assembly.GetTypes();
			foreach (Type type in types)
			{
				// Accepts types that implement the interface named by namespace plus name, but
				// skips any type declared in the interface's own namespace.
				if (type.GetInterface(interfaceNamespace + ResourceStrings.GetString(-204816293) + interfaceName) == null || !(type.Namespace != interfaceNamespace))
				{
					continue;
				}
				IProductInstallInstruction instruction = (IProductInstallInstruction)Activator.CreateInstance(type);
				// Only the first matching type becomes the product. An instance of each later
				// match is still created, but it is then ignored.
				if (product != null)
				{
					continue;
				}
				if (string.IsNullOrEmpty(UserAreaFunctions.UserAreaLocalization.Localization))
				{
					// Takes the UI locale from the product only when no localization has been set
					// yet.
					UserAreaFunctions.UserAreaLocalization.Localization = instruction.ProductDescription.Locale;
				}
				instruction.InstructionProcessor = processor;
				Logger.Write(string.Format(ResourceStrings.GetString(-204816317), instruction.ProductDescription.Name, instruction.ProductDescription.Version, instruction.ProductDescription.BuildDate.ToShortDateString(), instruction.ProductDescription.BuildId));
				ProductDescription alreadyInstalledProduct;
				List<ProductDescription> productList;
				bool isRegistered = Utils.CheckProductRegistration(instruction.ProductDescription.Manufacturer, instruction.ProductDescription.Locale, instruction.ProductDescription.Name, instruction.ProductDescription.Version, out alreadyInstalledProduct, out productList);
				OtherProducts = productList;
				// Arguments are swapped (right, left), so the list is sorted by descending version
				// and OtherProducts[0] holds the newest one.
				OtherProducts.Sort((ProductDescription left, ProductDescription right) => CompareVersions(right.Version, left.Version));
				string installPath = null;
				if (isRegistered)
				{
					string registryKeyPath = string.Format(ResourceStrings.GetString(-204807302), instruction.ProductDescription.Manufacturer, instruction.ProductDescription.Locale, instruction.ProductDescription.Name, instruction.ProductDescription.Version);
					installPath = RegistryActions.GetSubKeyValue(registryKeyPath, ResourceStrings.GetString(-204804776)) as string;
					string validValue = RegistryActions.GetSubKeyValue(registryKeyPath, ResourceStrings.GetString(-204806960)) as string;
					if (installPath != null)
					{
						char directorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
						string[] pathParts = installPath.Split(directorySeparatorChar);
						installPath = string.Empty;
						// Removes the last three path segments from the registered path. For
						// example, parts [C:, A, B, C, D, E] keep indices 0 to 2, which gives
						// C:\A\B without a trailing separator. A path with three or fewer segments
						// gives an empty string.
						for (int i = 0; i < pathParts.Length - 3; i++)
						{
							installPath += pathParts[i];
							if (i < pathParts.Length - 4)
							{
								installPath += directorySeparatorChar.ToString();
							}
						}
					}
					// A missing validity value counts as valid. Text that bool.Parse cannot read
					// throws, and the caller's catch logs it.
					bool isValid = validValue == null || bool.Parse(validValue);
					// Registration only counts if the entry is valid and an install path was read.
					isRegistered = isValid && isRegistered && installPath != null;
				}
				if (!AppSettings.Instance.Uninstall)
				{
					// When not uninstalling, a registered copy means reinstall into its existing
					// location.
					if (isRegistered)
					{
						Logger.Write(string.Format(ResourceStrings.GetString(-204815882), alreadyInstalledProduct.Name, alreadyInstalledProduct.Version, alreadyInstalledProduct.BuildDate.ToShortDateString(), alreadyInstalledProduct.BuildId));
						instruction.Status = ProductInstructionStatusEnum.Reinstall;
						ChoosenPath = installPath;
						Logger.Write(string.Format(ResourceStrings.GetString(-204815723), instruction.ProductDescription.Name));
					}
					else if (OtherProducts.Count > 0)
					{
						// Updating is allowed when the instruction is update-only or either custom
						// parameter has the matching value. Otherwise, with older products
						// present, the status stays Unknown.
						if (instruction.OnlyUpdateOldVersion || instruction.GetCustomParam(ResourceStrings.GetString(-204804182)) == ResourceStrings.GetString(-204804158) || instruction.GetCustomParam(ResourceStrings.GetString(-204808096)) == ResourceStrings.GetString(-204804158))
						{
							if (SilentInstallerService.IsSilentMode)
							{
								if (SilentInstallerService.SilentInstallationType == SilentInstallationType.InstallStandAlone)
								{
									SilentInstallerService.ExitWithError(ResourceStrings.GetString(-204815672));
								}
								else
								{
									string productVersion = instruction.ProductDescription.Version;
									// Removes the suffix so that the Version constructor gets only
									// the numeric part.
									if (productVersion.Contains(ResourceStrings.GetString(-204815320)))
									{
										productVersion = productVersion.Substring(0, productVersion.IndexOf(ResourceStrings.GetString(-204815320)));
									}
									ProductDescription updatedProduct = SilentInstallerService.GetUpdatedProduct(OtherProducts, new Version(productVersion), out var status, out var pageName);
									// Status and the updated product are set only if the silent
									// service reports no error.
									if (!SilentInstallerService.HasError)
									{
										instruction.Status = status;
										instruction.UpdatedProduct = updatedProduct;
									}
								}
							}
							else
							{
								instruction.Status = ProductInstructionStatusEnum.Update;
								// With the list sorted in descending order, this is the newest
								// installed product.
								instruction.UpdatedProduct = OtherProducts[0];
							}
							Logger.Write(string.Format(ResourceStrings.GetString(-204815763), instruction.ProductDescription.Name));
						}
						else
						{
							instruction.Status = ProductInstructionStatusEnum.Unknown;
							Logger.Write(string.Format(ResourceStrings.GetString(-204815368), instruction.ProductDescription.Name));
						}
					}
					else
					{
						// In silent update-by-version mode, a machine with nothing to update is an
						// error. Install is still set after the call.
						if (SilentInstallerService.IsSilentMode && SilentInstallerService.SilentInstallationType == SilentInstallationType.UpdateByVersion)
						{
							SilentInstallerService.ExitWithError(ResourceStrings.GetString(-204815672));
						}
						instruction.Status = ProductInstructionStatusEnum.Install;
						Logger.Write(string.Format(ResourceStrings.GetString(-204815543), instruction.ProductDescription.Name));
					}
				}
				else if (isRegistered)
				{
					Logger.Write(string.Format(ResourceStrings.GetString(-204815882), alreadyInstalledProduct.Name, alreadyInstalledProduct.Version, alreadyInstalledProduct.BuildDate.ToShortDateString(), alreadyInstalledProduct.BuildId));
					// In uninstall mode, only an exact match on both version and build date is
					// uninstalled. Any other case is set to Reinstall.
					if (CompareVersions(instruction.ProductDescription.Version, alreadyInstalledProduct.Version) == 0 && instruction.ProductDescription.BuildDate == alreadyInstalledProduct.BuildDate)
					{
						string[] installDirParts = alreadyInstalledProduct.InstallDir.Split(new string[1] { ResourceStrings.GetString(-204802738) + alreadyInstalledProduct.Locale }, StringSplitOptions.RemoveEmptyEntries);
						// Uses the install directory up to the first occurrence of the separator
						// plus locale. RemoveEmptyEntries drops an empty leading piece.
						instruction.InstructionProcessor.ChosenPath = installDirParts[0];
						instruction.Status = ProductInstructionStatusEnum.Uninstall;
						Logger.Write(string.Format(ResourceStrings.GetString(-204815180), instruction.ProductDescription.Name));
					}
					else
					{
						instruction.Status = ProductInstructionStatusEnum.Reinstall;
						Logger.Write(string.Format(ResourceStrings.GetString(-204815107), instruction.ProductDescription.Name));
					}
				}
				else
				{
					instruction.Status = ProductInstructionStatusEnum.Reinstall;
					Logger.Write(string.Format(ResourceStrings.GetString(-204815107), instruction.ProductDescription.Name));
				}
				product = instruction;
			}
		}

		/// <summary>
		/// Returns a negative, zero or positive result. The numeric part before the suffix marker
		/// is compared as a Version, which throws on a malformed number.
		/// </summary>
		private static int CompareVersions(string v1, string v2)
		{
			if (v1 == v2)
			{
				return 0;
			}
			string mainPart1 = v1;
			string suffix1 = string.Empty;
			string mainPart2 = v2;
			string suffix2 = string.Empty;
			if (v1.Contains(ResourceStrings.GetString(-204815320)))
			{
				mainPart1 = v1.Substring(0, v1.IndexOf(ResourceStrings.GetString(-204815320)));
				suffix1 = v1.Substring(v1.IndexOf(ResourceStrings.GetString(-204815320)), v1.Length - v1.IndexOf(ResourceStrings.GetString(-204815320)));
			}
			if (v2.Contains(ResourceStrings.GetString(-204815320)))
			{
				mainPart2 = v2.Substring(0, v2.IndexOf(ResourceStrings.GetString(-204815320)));
				suffix2 = v2.Substring(v2.IndexOf(ResourceStrings.GetString(-204815320)), v2.Length - v2.IndexOf(ResourceStrings.GetString(-204815320)));
			}
			Version version1 = new Version(mainPart1);
			Version version2 = new Version(mainPart2);
			if (!version1.Equals(version2))
			{
				return version1.CompareTo(version2);
			}
			// With equal numeric parts, a version that has no suffix ranks higher. For example,
			// 2.1 against 2.1 plus a suffix returns 1. Two suffixes fall back to string
			// comparison.
			if (suffix1 == string.Empty && suffix2 != string.Empty)
			{
				return 1;
			}
			if (suffix1 != string.Empty && suffix2 == string.Empty)
			{
				return -1;
			}
			return suffix1.CompareTo(suffix2);
		}
	}
}
