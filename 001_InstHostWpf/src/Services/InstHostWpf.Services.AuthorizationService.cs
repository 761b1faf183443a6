/*
 * Handles user login, demo registration and license retrieval for the current product through one
 * shared UserOperations object. The private constructor wires its completion callbacks, and these
 * callbacks update ErrorCode, the selected sale, Accessibilities and ProductLicense. After
 * Authorize or Registration has set LoggedUser, GetLicense writes a helper resource to a temp
 * folder and asks for a hardware file. The callback for that file requests available sales. One
 * sale leads straight to a license request; several are stored sorted by cost, and the caller
 * picks one and passes it to GetLicenses. Callers read ErrorCode after each call to learn the
 * outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;
using StringResources;
using InstGlobal.UserAuth;
using InstHost;
using InstInterface;
using InstResources;
using Microsoft.Win32;
using SupportLib;

namespace InstHostWpf.Services
{
	public class AuthorizationService
	{
		private UserOperations userOperations;

		private IProductInstallInstruction product;

		/// <summary>
		/// The sale chosen for licensing. It is cleared whenever a new hardware file is reported,
		/// and used for the follow-up key request after a license arrives.
		/// </summary>
		private SaleDescription selectedSale;

		/// <summary>
		/// Created on the first GetInstance call and shared from then on.
		/// </summary>
		private static AuthorizationService instance;

		public ErrCode ErrorCode { get; set; }

		public User LoggedUser { get; set; }

		public List<SaleHardwareAccessibility> Accessibilities { get; set; }

		public ILicense ProductLicense { get; private set; }

		public bool DemoWithLicense { get; set; }

		/// <summary>
		/// Each read writes the embedded resource bytes to a file in a temp subdirectory, creating
		/// the directory when needed, and returns the file path. GetLicense reads it once and
		/// deletes that directory afterwards.
		/// </summary>
		private string HidGenPath
		{
			get
			{
				byte[] resource = ResourcesProvider.GetResource(ResourceStrings.GetString(-204812607));
				string tempDirectory = string.Format(ResourceStrings.GetString(-204812594), Path.GetTempPath());
				string hidGenFile = string.Format(ResourceStrings.GetString(-204812545), tempDirectory);
				if (!Directory.Exists(tempDirectory))
				{
					Directory.CreateDirectory(tempDirectory);
				}
				File.WriteAllBytes(hidGenFile, resource);
				return hidGenFile;
			}
		}

		public IProductInstallInstruction CurrentProduct
		{
			get
			{
				return product;
			}
			set
			{
				// Null is ignored, so once a product is set it cannot be cleared, and
				// CurrentProductDescription follows every accepted value.
				if (value != null)
				{
					product = value;
					CurrentProductDescription = product.ProductDescription;
				}
			}
		}

		public ProductDescription CurrentProductDescription { get; set; }

		private AuthorizationService()
		{
			// Any exception here is only logged, so the instance can exist with only some of the
			// callbacks wired.
			try
			{
				Logger.Write(ResourceStrings.GetString(-204809161));
				userOperations = new UserOperations();
				userOperations.Init();
				UserAreaFunctions.Instance.NeedTraceRequests = EntryPoint.NeedTraceRequests;
				userOperations.GetUserDone = delegate(User user, ErrCode errCode)
				{
					// On failure only the error code is recorded. On success the user's details
					// are stored in the registry, old license files are cleaned up, and a demo
					// sale is optionally added on the thread pool. LoggedUser itself is set by
					// Authorize.
					if (user == null || errCode != ErrCode.None)
					{
						ErrorCode = errCode;
					}
					else
					{
						MetricService.SetAttributes(InstructionLoader.GetInstance().product, user);
						// Needs CurrentProductDescription to be set before the user lookup
						// completes.
						InstGlobal.UserAuthInfo.StoreAuthInfoToRegistry(CurrentProductDescription.Manufacturer, CurrentProductDescription.Locale, CurrentProductDescription.Name, user);
						DeleteOldLicense();
						if (DemoWithLicense)
						{
							Task.Run(delegate
							{
								userOperations.AddDemoSaleForUser(user, CurrentProductDescription.Locale, CurrentProductDescription.TypeID);
							});
						}
					}
				};
				userOperations.CreateHardwareFileDone = delegate(string fileContent)
				{
					// A new hardware file starts a fresh sale choice. Empty content sends no sales
					// request and leaves ErrorCode unchanged.
					selectedSale = null;
					if (!string.IsNullOrEmpty(fileContent))
					{
						userOperations.GetAvailableSales(LoggedUser, CurrentProductDescription, fileContent);
					}
				};
				userOperations.GetAvailableSalesDone = delegate(List<SaleHardwareAccessibility> accessibilities, ErrCode errCode)
				{
					ErrorCode = errCode;
					// Zero sales become CannotActivateThisHardware. Exactly one sale is chosen
					// automatically and its licenses are requested. Several sales are only stored,
					// for the caller to choose.
					if (errCode == ErrCode.None)
					{
						if (accessibilities.Count == 0)
						{
							ErrorCode = ErrCode.CannotActivateThisHardware;
						}
						else if (accessibilities.Count == 1)
						{
							selectedSale = accessibilities[0].Sale;
							WriteSaleIdToRegistry(selectedSale);
							accessibilities[0].Sale.NeedActivate = true;
							userOperations.GetLicenses(LoggedUser, CurrentProductDescription, accessibilities[0]);
						}
						else if (accessibilities.Count > 1)
						{
							Accessibilities = accessibilities;
							// Sorts in ascending cost, so costs 30, 10, 20 become 10, 20, 30.
							Accessibilities.Sort(delegate(SaleHardwareAccessibility item1, SaleHardwareAccessibility item2)
							{
								return item1.Cost - item2.Cost;
							});
						}
					}
				};
				userOperations.AddDemoSaleDone = delegate(User user, bool result, ErrCode error)
				{
					ErrorCode = error;
				};
				userOperations.GetLicensesDone = delegate(License license, ErrCode errCode)
				{
					// ErrorCode is overwritten even when a license arrives. The extra key is
					// requested only when the product's custom parameter matches.
					ErrorCode = errCode;
					if (license != null)
					{
						ProductLicense = license;
						if (CurrentProduct.GetCustomParam(ResourceStrings.GetString(-204812422)) == ResourceStrings.GetString(-204804158))
						{
							userOperations.GetProxifierLicenseKey(LoggedUser, selectedSale);
						}
					}
				};
				userOperations.GetProxifierLicenseKeyDone = delegate(string proxifierKey)
				{
					// An empty key is dropped, and a non-empty one is added to the product as a
					// custom parameter.
					if (!string.IsNullOrEmpty(proxifierKey))
					{
						CurrentProduct.AddCustomParam(ResourceStrings.GetString(-204816233), proxifierKey);
					}
				};
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204803313), ex);
			}
		}

		public static AuthorizationService GetInstance()
		{
			return instance ?? (instance = new AuthorizationService());
		}

		/// <summary>
		/// Returns true once the hardware-file request has been made, whether or not a license
		/// results. The outcome arrives through the callbacks and ErrorCode. False means no
		/// logged-in user or an exception.
		/// </summary>
		public bool GetLicense()
		{
			bool result;
			try
			{
				if (LoggedUser == null)
				{
					result = false;
				}
				else
				{
					string hidGenPath = HidGenPath;
					try
					{
						userOperations.CreateHardwareFile(hidGenPath);
					}
					finally
					{
						// Runs even if CreateHardwareFile throws, and deletes the whole temp
						// directory. A cleanup failure is logged and does not change the result.
						try
						{
							string directoryName = Path.GetDirectoryName(hidGenPath);
							if (directoryName != null && Directory.Exists(directoryName))
							{
								Directory.Delete(directoryName, recursive: true);
							}
						}
						catch (Exception cleanupEx)
						{
							Logger.Write(string.Format(ResourceStrings.GetString(-204812783), cleanupEx), cleanupEx);
						}
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204809481), ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Used after the caller picks one of Accessibilities. The sale is recorded in the registry
		/// and on the product before licenses are requested.
		/// </summary>
		public void GetLicenses(SaleHardwareAccessibility accessibility)
		{
			selectedSale = accessibility.Sale;
			WriteSaleIdToRegistry(selectedSale);
			userOperations.GetLicenses(LoggedUser, CurrentProductDescription, accessibility);
		}

		public void Authorize(User user)
		{
			try
			{
				Logger.Write(ResourceStrings.GetString(-204812708));
				// An error already held by UserAreaFunctions stops the login before any request is
				// made.
				if (UserAreaFunctions.Instance.Error.HasValue)
				{
					ErrorCode = UserAreaFunctions.Instance.Error.Value;
					return;
				}
				// Resets ErrorCode so the check below reflects only this login. LoggedUser is set
				// only if no error is recorded by the time GetUser returns.
				ErrorCode = ErrCode.None;
				userOperations.GetUser(user);
				if (ErrorCode == ErrCode.None)
				{
					LoggedUser = user;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204809453), ex);
			}
		}

		/// <summary>
		/// Validity is decided by whether the MailAddress constructor throws, so null, empty and
		/// badly formed input all return false.
		/// </summary>
		public bool IsCorrectEmail(string email)
		{
			try
			{
				new MailAddress(email);
				return true;
			}
			catch (Exception ex)
			{
				Logger.Write(string.Empty, ex);
				return false;
			}
		}

		public void Registration(User user)
		{
			try
			{
				Logger.Write(ResourceStrings.GetString(-204812409));
				ErrorCode = ErrCode.None;
				// Uses the product field, so a product must be set first; a null product ends in
				// the logged exception.
				userOperations.RegisterDemoUser(user, product.ProductDescription.Locale);
				if (ErrorCode == ErrCode.None)
				{
					LoggedUser = user;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204811505), ex);
			}
		}

		public void DeleteOldLicense()
		{
			// Runs only with a product set, its custom parameter matching, and at least one other
			// installed product.
			if (CurrentProduct == null || !(CurrentProduct.GetCustomParam(ResourceStrings.GetString(-204812302)) == ResourceStrings.GetString(-204804158)) || InstructionLoader.GetInstance().OtherProducts.Count == 0)
			{
				return;
			}
			Logger.Write(ResourceStrings.GetString(-204812305));
			// Returns at once while a background thread deletes matching files under every other
			// product's install directory. A failure on one file or directory is logged, and the
			// loop continues.
			new Thread(delegate()
			{
				try
				{
					foreach (ProductDescription otherProduct in InstructionLoader.GetInstance().OtherProducts)
					{
						string installDir = otherProduct.InstallDir.ToLower();
						try
						{
							string[] files = Directory.GetFiles(installDir, ResourceStrings.GetString(-204812853), SearchOption.AllDirectories);
							foreach (string path in files)
							{
								try
								{
									File.Delete(path);
								}
								catch (Exception fileEx)
								{
									Logger.Write(string.Format(ResourceStrings.GetString(-204812805), fileEx, path), fileEx);
								}
							}
						}
						catch (Exception dirEx)
						{
							Logger.Write(string.Format(ResourceStrings.GetString(-204812996), dirEx, otherProduct, installDir), dirEx);
						}
					}
				}
				catch (Exception ex)
				{
					Logger.Write(string.Format(ResourceStrings.GetString(-204812656), ex), ex);
				}
				Logger.Write(ResourceStrings.GetString(-204812619));
			}).Start();
		}

		private void WriteSaleIdToRegistry(SaleDescription saleDescription)
		{
			try
			{
				string keyPath = string.Format(ResourceStrings.GetString(-204801619), CurrentProductDescription.Locale, CurrentProductDescription.Name, CurrentProductDescription.Version);
				// Opens the key for writing, or creates it when it does not exist. The null check
				// covers both calls returning no key.
				using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(keyPath, writable: true) ?? Registry.CurrentUser.CreateSubKey(keyPath))
				{
					if (registryKey != null)
					{
						registryKey.SetValue(ResourceStrings.GetString(-204801551), (object)saleDescription.Id);
					}
				}
				// The registry value is written whether or not a product is set, but the product's
				// SaleId only when one is.
				if (product != null)
				{
					product.SaleId = saleDescription.Id;
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204812489) + ex, ex);
			}
		}
	}
}
