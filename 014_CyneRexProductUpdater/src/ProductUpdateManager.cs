/*
 * Checks a server for a newer product version and, when one exists, prepares the updater and
 * installer forms around it. Init starts CheckForUpdates, which either reuses
 * Global.Variables.UpdatesInfo or requests LastVersion.aspx. UpdateControl and DispNewValues then
 * parse the reply, raise VersionInfoChecked and compare versions. When the server version is
 * newer, OnVersionUpdated builds the UpdaterForm and fetches per-locale picture, forum and wiki
 * links. It also reads updateConfig.txt to choose between offering the form, downloading silently
 * or going straight to the installer. The flags _shouldShow, _skipThisVersion and
 * _shouldDeleteFile set there are read later by MaybeShowForm, ShowDialogForInstaller and
 * MaybeDeleteUpdateFile, and every member that touches _updater or UpdateDataFolder needs
 * OnVersionUpdated to have created the form first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Global;
using Global.Config;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using CyneRex.ProductUpdater.Controls;
using CyneRex.ProductUpdater.Properties;
using SettingsManager = Global.SettingsManager;

namespace CyneRex.ProductUpdater
{
	public class ProductUpdateManager
	{
		private static readonly Logger _log = LogManager.GetCurrentClassLogger();
		
		private UpdaterForm _updater;

		/// <summary>
		/// Lazy builds the single instance on the first read of Instance; its default mode lets
		/// only one thread run the factory.
		/// </summary>
		private static readonly Lazy<ProductUpdateManager> _instance = new Lazy<ProductUpdateManager>(() => new ProductUpdateManager());

		private string _currentVersion;
		private Global.SettingsManager.Enums.Products _product;

		private const string DEFAULTFORUMLINK_RU = "https://community.example/discussion/forums/novosti.35/";
		private const string DEFAULTWIKILINK_RU = "https://docs.example/wiki/ru:changelog";

		private const string DEFAULTFORUMLINK_EN = "https://community.example/discussion/forums/news.51/";
		private const string DEFAULTWIKILINK_EN = "https://docs.example/wiki/en:changelog";

		private string _newVersion;
		private string _newDate;
		private string _changeLog;
		/// <summary>
		/// Set by OnVersionUpdated; MaybeShowForm opens the updater dialog only while this is true.
		/// </summary>
		private bool _shouldShow;
		/// <summary>
		/// Copy of _shouldShow taken when an installer is already on disk; while true, the event
		/// overload of ShowDialogForInstaller opens InstallForm.
		/// </summary>
		private bool _skipThisVersion;
		/// <summary>
		/// Set when the server version is not newer, so MaybeDeleteUpdateFile also removes the
		/// installer named for the current version.
		/// </summary>
		private bool _shouldDeleteFile;
		private Controls.InstallForm _installer;
		public event EventHandler<VersionInfoCheckedEventArgs> VersionInfoChecked;
		public EventHandler Loaded;
		
		/// <summary>
		/// Invoked once OnVersionUpdated has finished preparing the forms.
		/// </summary>
		public Action ReadyToShow;
		
		/// <summary>
		/// Locale, variant and current version are read once here, so later changes in CommonConfig
		/// are not picked up.
		/// </summary>
		private ProductUpdateManager()
		{
			_locale = CommonConfig.Instance.ProductLocale;
			_variant = CommonConfig.Instance.ProductVariant;
			_currentVersion = CommonConfig.Instance.ProductVersion;
		}

		public static ProductUpdateManager Instance => _instance.Value;

		/// <summary>
		/// Read from settings on every access, falling back to the default address; it serves as
		/// the base address for both requests.
		/// </summary>
		internal static Uri UserArea => new Uri(GlobalSettings.Settings.ReadSetting<string>("ProductUpdater", "Servers", "UserArea", "https://userarea.example/", false));

		public Form OwnerForm { get; set; }

		public string NewVersion => _newVersion;

		public string Filename { get; set; }

		public string CurrentVersion => _currentVersion;

		/// <summary>
		/// Dereferences _updater, so reading this before OnVersionUpdated has run throws
		/// NullReferenceException.
		/// </summary>
		public string UpdateDataFolder => _updater.UpdaterControl.UpdateDataFolder;



		private readonly string _locale;
		private readonly string _variant;
		public UpdateInfoControl Info { get; set; }

		/// <summary>
		/// CheckForUpdates is async void, so Init returns before the network reply arrives and the
		/// catch here sees only synchronous failures.
		/// </summary>
		public void Init(Global.SettingsManager.Enums.Products product,
			string saleid)
		{
			try
			{
				_product = product;
				var saleId = saleid;
				CheckForUpdates(saleId);
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not init product updater");
			}

		}


		/// <summary>
		/// A non-empty cached Global.Variables.UpdatesInfo skips the HTTP request entirely; every
		/// failure in this method is logged rather than rethrown.
		/// </summary>
		private async void CheckForUpdates(string saleId)
		{
			try
			{
				if(string.IsNullOrEmpty(Global.Variables.UpdatesInfo))
				{
					var query = $"/LastVersion.aspx?saleId={saleId}&version={_currentVersion}&p=2";
					using (var client = new HttpClient())
					{
						client.BaseAddress = UserArea;
						client.Timeout = TimeSpan.FromSeconds(30);
						// The status code is not checked, so an error page is passed on and
						// normally fails the format check in UpdateControl.
						var responseString = await (await client.GetAsync(query)).Content.ReadAsStringAsync();
						UpdateControl(responseString);
						return;
					}
				}
				else
				{
					UpdateControl(Global.Variables.UpdatesInfo);
				}

			}
			catch (Exception ex)
			{
				_log.Error(ex, CyneRex_ProductUpdaterStringResources.ошибка_при_получении_данных_об_об);
			}

		}

		/// <summary>
		/// Needs at least six CRLF-separated lines, though only the first four are read; a reply
		/// that uses bare "\n" becomes one element and is rejected.
		/// </summary>
		private void UpdateControl(string text)
		{

			var split = text.Split(new string[] {"\r\n"}, StringSplitOptions.None);

			if(split.Length >= 6)
			{
				DispNewValues(split);
				return;
			}

			throw new Exception("Wrong response format: " + text);
		}

		private void DispNewValues(string[] lines)
		{
			// Raised before the version comparison, so subscribers get the date even when no
			// update exists.
			var zennoposterUpdatesDate = DateTime.Parse(lines[2], CultureInfo.InvariantCulture);
			OnVersionInfoChecked(new VersionInfoCheckedEventArgs
			{
				UpdatesDate = zennoposterUpdatesDate
			});

			var updateDate = DateTime.Parse(lines[1], CultureInfo.InvariantCulture);

			Version version = null;
			// When both strings parse as System.Version the comparison is numeric, so 1.10 beats
			// 1.9. Otherwise any text difference counts as newer, so a current "1.0 beta" against
			// "1.0" still offers an update.
			if (Version.TryParse(_currentVersion, out var curtVersion)
				&& Version.TryParse(lines[0].Trim(), out version)
				? curtVersion < version
				: lines[0].Trim() != _currentVersion)
			{
				// The version becomes part of Filename, so characters that are illegal in file
				// names are refused.
				if (lines[0].IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				{
					throw new Exception("Wrong version format: " + lines[0]);
				}

				_newVersion = lines[0];
				// Shown in the current culture's short date format, wrapped in parentheses.
				_newDate = "(" + updateDate.ToShortDateString() + ")";
				_changeLog = lines[3];
                OnVersionUpdated();
			}
			else
			{
				_shouldDeleteFile = true;
			}
		}

		private async void OnVersionUpdated()
		{
			try
			{
				_updater = new UpdaterForm()
				{
					UpdaterControl =
					{
						CurVersion = _currentVersion,
						NewDate = _newDate,
						NewVersion = _newVersion,
						ChangelogLink = _changeLog
					}
				};
				JObject links;
				try
				{
					using (var client = new HttpClient())
					{
						client.BaseAddress = UserArea;
						client.Timeout = TimeSpan.FromSeconds(30);
						// Posts the product enum name and the new version as form fields.
						FormUrlEncodedContent content = new FormUrlEncodedContent(new[]
						{
							new KeyValuePair<string, string>("product", $"{_product}"),
							new KeyValuePair<string, string>("version", _newVersion ?? "")
						});

						var relativeURL = "rs/Rs.asmx/GetProductInfo";

						using (HttpResponseMessage response = await client.PostAsync(relativeURL, content))
						{
							var responseString = await response.Content.ReadAsStringAsync();
							if (response.StatusCode != System.Net.HttpStatusCode.OK)
							{
								links = new JObject { { "status", "error" } };
							}
							else
							{
								// The body is XML whose text content is JSON. A parse failure
								// lands in the catch below and becomes an error status.
								links = JObject.Parse(XElement.Parse(responseString).Value);
							}
						}
					}
				}
				catch (Exception ex)
				{
					_log.Error(ex, CyneRex_ProductUpdaterStringResources.ошибка_при_получении_данных_об_об);
					links = new JObject { { "status", "error" } };
				}

				var imagePath = "";

				// These locale defaults survive only for the "error" and "No data" statuses; the
				// default branch overwrites them.
				var forumLink = _locale == "RU" ? DEFAULTFORUMLINK_RU : DEFAULTFORUMLINK_EN;
				var wikiLink = _locale == "RU" ? DEFAULTWIKILINK_RU : DEFAULTWIKILINK_EN;
				// For any other status the JSON maps locale keys, matched case-insensitively, to
				// arrays of objects. The first object that carries an img, forum or wiki property
				// supplies that value.
				switch (links["status"]?.ToString())
				{
					case "error":
						_log.Debug(CyneRex_ProductUpdaterStringResources.не_удалось_получить_информацию_об);
						break;
					case "No data":
						break;
					default:

						string imageFromApi;
						// For a non-RU locale each value is looked up under the locale key, then
						// under "En", then falls back to an empty image or the English default
						// links.
						if (_locale != "RU")
						{
							var enPicture = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);

							imageFromApi = enPicture?.Children<JObject>()
								.FirstOrDefault(el => el.Property("img") != null)?.Property("img").Value.ToString();

							if (imageFromApi == null)
							{
								var ruPicture = links.GetValue("En", StringComparison.OrdinalIgnoreCase);
								if (ruPicture == null)
									imageFromApi = null;
								else
								{
									imageFromApi = ruPicture.Children<JObject>()
										.FirstOrDefault(el => el.Property("img") != null)?.Property("img").Value
										.ToString();
								}

								imageFromApi ??= "";
							}
                            
							imagePath = imageFromApi;

							var enForumLink = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);

							forumLink = enForumLink?.Children<JObject>()
								.FirstOrDefault(el => el.Property("forum") != null)?.Property("forum").Value
								.ToString();
							if (forumLink == null)
							{
								enForumLink = links.GetValue("En", StringComparison.OrdinalIgnoreCase);
								if (enForumLink == null)
									forumLink = null;
								else
								{
									forumLink = enForumLink.Children<JObject>()
										.FirstOrDefault(el => el.Property("forum") != null)?.Property("forum").Value
										.ToString();
								}

								forumLink ??= DEFAULTFORUMLINK_EN;
							}

							var enWiki = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);

							wikiLink = enWiki?.Children<JObject>()
								.FirstOrDefault(el => el.Property("wiki") != null)?.Property("wiki").Value
								.ToString();
							if (wikiLink == null)
							{
								enWiki = links.GetValue("En", StringComparison.OrdinalIgnoreCase);
								if (enWiki == null)
									wikiLink = null;
								else
								{
									wikiLink = enWiki.Children<JObject>()
										.FirstOrDefault(el => el.Property("wiki") != null)?.Property("wiki").Value
										.ToString();
								}

								wikiLink ??= DEFAULTWIKILINK_EN;
							}
						}
						else
						{
							// For RU only the RU key is consulted, and missing links fall back to
							// the RU defaults.
							var enPicture = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);
							imageFromApi = enPicture?.Children<JObject>()
								.FirstOrDefault(el => el.Property("img") != null)?.Property("img").Value
								.ToString();
							if (imageFromApi == null)
							{
								imageFromApi = "";
							}

							imagePath = imageFromApi;

							var enForumLink = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);

							forumLink = enForumLink?.Children<JObject>()
								.FirstOrDefault(el => el.Property("forum") != null)?.Property("forum").Value
								.ToString();
							if (forumLink == null)
							{
								forumLink = DEFAULTFORUMLINK_RU;
							}

							var enWiki = links.GetValue(_locale, StringComparison.OrdinalIgnoreCase);

							wikiLink = enWiki?.Children<JObject>()
								.FirstOrDefault(el => el.Property("wiki") != null)?.Property("wiki").Value
								.ToString();
							if (wikiLink == null)
							{
								wikiLink = DEFAULTWIKILINK_RU;
							}
						}

                        break;
				}

				// Spaces are stripped from the variant, so variant "Pro Edition", locale "EN" and
				// version "7.2" give "ProEdition-EN-v7.2.exe"; MaybeDeleteUpdateFile rebuilds the
				// same pattern.
				Filename = $"{_variant.Replace(" ", "")}-{_locale}-v{_newVersion}.exe";
				// The config maps current version to new version to bool. A missing entry offers
				// the form; true downloads silently unless the installer already exists; false
				// keeps the form hidden and shows the download prompt in Info.
				var path = Path.Combine(UpdateDataFolder, "updateConfig.txt");

				if(File.Exists(path))
				{
					JObject config;
					try
					{
						// A non-object JSON value fails the cast and is caught, while an empty
						// file yields null, which the next line replaces.
						config = (JObject) JsonConvert.DeserializeObject(File.ReadAllText(path));
					}
					catch(Exception)
					{
						config = new JObject();
					}

					config ??= new JObject();

					if(config[_currentVersion]?[NewVersion] == null)
					{
						_shouldShow = true;
					}
					else if(config[_currentVersion]?[NewVersion].ToObject<bool>() ?? false)
					{
						if(!File.Exists(Path.Combine(UpdateDataFolder, Filename)))
						{
							// Until the owner window has a handle, the download is deferred to its
							// Shown event.
							if(!OwnerForm.IsHandleCreated)
							{
								OwnerForm.Shown += _updater.UpdaterControl.StartDownload;
							}
							else
							{
								_updater.UpdaterControl.StartDownload(this, null);
							}

							_shouldShow = false;
                            Info.BeforeDownload();
                        }
						else
						{
							_shouldShow = true;
						}
					}
					else
					{
						_shouldShow = false;
						Info.ShowDownload();
					}
				}
				else
				{
					_shouldShow = true;
				}

				_updater.UpdaterControl.FinishedDownload += FinishedDownload;

				// Links and picture are applied only when the form will actually be offered.
				if(_shouldShow)
				{
					_updater.UpdaterControl.SetLink(forumLink, wikiLink);
					_updater.UpdaterControl.SetUpPicture(imagePath);
				}
				// An installer already on disk skips downloading and goes to the installer prompt.
				if(File.Exists(Path.Combine(UpdateDataFolder, Filename)))
				{
					ShowDialogForInstaller(false);
				}

				ReadyToShow?.Invoke();
			}
			catch(Exception ex)
			{
				_log.Debug(ex, "Error in updater setup");
			}
		}

		public void StartDownload()
		{
			try
			{
				_updater.UpdaterControl.StartDownload(this, null);
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not start download");
			}
		}

        /// <summary>
        /// Subscribed to the control's FinishedDownload; Info is null-checked here, unlike in the
        /// other handlers.
        /// </summary>
        private void FinishedDownload(object sender, EventArgs eventArgs)
        {
            try
            {
                Info?.DowloadComplete();
            }
            catch (Exception ex)
            {
                _log.Debug(ex, "Could not show message after download");
            }
        }

        /// <summary>
        /// Shows or hides the form only when the requested state differs from the current one.
        /// </summary>
        public void MakeUpdateFormVisible(bool v)
		{
			var cur = _updater.Visible;

			if(v && !cur)
			{
				_updater.Show();
			}
			else if(!v & cur)
			{
				_updater.Hide();
			}
		}

		/// <summary>
		/// Recognises three message keys; any other string shows no dialog but still hides the
		/// updater and closes the installer.
		/// </summary>
		public void ShowMessageOnForm(string message)
		{
			try
			{
				OwnerForm.SuspendLayout();
				_updater.Hide();
				_installer?.Hide();
				_installer?.Close();
				switch (message)
				{
					case "CancelDownloadMessage":
						Form f1 = new Controls.CancelDownloadedMessageForm();
						f1.Owner = OwnerForm;
						f1.ShowDialog();
						break;
					case "InstallCancelMessage":
						Form f2 = new CancelInstallMessageForm();
						f2.Owner = OwnerForm;
						f2.ShowDialog();
						break;
					case "DownloadMessage":
						Form f3 = new Controls.DownloadMessageForm();
						f3.Owner = OwnerForm;
						f3.ShowDialog();
						break;
				
				}
				OwnerForm.ResumeLayout(true);
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not show message");
			}
		}

		public void OnProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			try
			{
				Info.OnProgressChanged(e.ProgressPercentage);
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not update progress in info control");
			}
		}

		/// <summary>
		/// Overload shaped as an event handler so it can hang on OwnerForm.Shown; it always
		/// refreshes Info and opens InstallForm only when _skipThisVersion is set.
		/// </summary>
		public void ShowDialogForInstaller(object sender, EventArgs e)
		{
			try
			{
				Info.DowloadComplete();
				Info.Show();

				if(_skipThisVersion)
				{
					_updater.Hide();
					_installer = new InstallForm
					{
						Owner = OwnerForm
					};
					_installer.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not show dialog for installer");
			}
		}

		/// <summary>
		/// With true the installer dialog opens at once. With false, _shouldShow is moved into
		/// _skipThisVersion and cleared, so MaybeShowForm will not open the updater, and the prompt
		/// is deferred to Shown if the owner has no handle yet.
		/// </summary>
		public void ShowDialogForInstaller(bool loaded)
		{
			try
			{
				if(loaded)
				{
					_updater.Hide();
					_installer = new InstallForm
					{
						Owner = OwnerForm
					};
					_installer.ShowDialog();
				}
				else
				{
					_skipThisVersion = _shouldShow;
					_shouldShow = false;
					if(!OwnerForm.IsHandleCreated)
					{
						OwnerForm.Shown += ShowDialogForInstaller;
					}
					else
					{
						ShowDialogForInstaller(this, null);
					}

				}
			}
			catch(Exception ex)
			{
				_log.Debug(ex, "Could not show dialog for installer");
			}
		}

		public void ShowForm()
		{
			try
			{
				_installer?.Hide();
				_installer?.Close();
				_updater.Owner = OwnerForm;
				Info.ShowDownload();
				_updater.ShowDialog();
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "could not show form");
			}

		}

		public void MaybeShowForm()
		{
			try
			{
				if(!_shouldShow)
				{
					_updater.Hide();
					return;
				}
				ShowForm();
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "could not show form");
			}

		}

		/// <summary>
		/// Tries an exclusive read-write open. FileNotFoundException must be caught first because
		/// it derives from IOException, which would otherwise report a missing file as locked.
		/// </summary>
		private bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
				stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			}
			catch (FileNotFoundException)
			{
				//the file does not exist (has already been processed)
				return false;
			}
			catch (IOException)
			{
				//the file is unavailable because it is:
				//still being written to
				//or being processed by another thread
				return true;
			}
			finally
			{
				stream?.Close();
			}

			//file is not locked
			return false;
		}

		/// <summary>
		/// Removes every partial .dwnld file and every .exe except the one named for _newVersion;
		/// when no new version was found the kept name ends in "-v.exe", so all installers go. Only
		/// when _shouldDeleteFile is set does it also remove the current-version installer and
		/// detach itself from OwnerForm.Shown.
		/// </summary>
		public void MaybeDeleteUpdateFile(object sender, EventArgs e)
		{
			try
			{
				var dirFiles = Directory.GetFiles(
					Path.Combine(SettingsManager.SettingsLocation.AppDataFolder, "Update"));
				foreach(var filePath in dirFiles)
				{
					if(Path.GetExtension(filePath) == ".dwnld")
					{
						File.Delete(filePath);
						continue;
					}

					if(Path.GetExtension(filePath) != ".exe")
					{
						continue;
					}

					if(Path.GetFileName(filePath) == _variant.Replace(" ", "") + "-"
						+ _locale + "-v" + _newVersion + ".exe")
					{
						continue;
					}

					try
					{
						File.Delete(filePath);
					}
					catch (Exception ex)
					{
						_log.Debug(ex, "could not delete old version of zennoposter");
					}
				}

				if(!_shouldDeleteFile)
				{
					return;
				}

				var zipPath = _variant.Replace(" ", "") + "-" + _locale + "-v" + _currentVersion + ".exe";
				if(File.Exists(
					Path.Combine(Path.Combine(SettingsManager.SettingsLocation.AppDataFolder, "Update"),
						zipPath)))
				{
					File.Delete(Path.Combine(
						Path.Combine(SettingsManager.SettingsLocation.AppDataFolder, "Update"),
						zipPath));
				}
				
				OwnerForm.Shown -= MaybeDeleteUpdateFile;
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "could not delete update file");
			}
		}

		/// <summary>
		/// IsBusy is captured before CancelAsync, because only a download that was running leaves a
		/// partial file. The method then polls once a second, blocking the calling thread, until
		/// the .dwnld file can be opened exclusively, and deletes it.
		/// </summary>
		public void Dispose()
		{
			try
			{

				var needToWait = _updater?.UpdaterControl?.Client?.IsBusy;

				_updater?.UpdaterControl?.Client?.CancelAsync();

				_updater?.Close();

				if(!(needToWait ?? false))
				{
					return;
				}

				var tempFile = new FileInfo(Path.Combine(UpdateDataFolder, Filename.Replace(".exe", ".dwnld")));
				while(IsFileLocked(tempFile))
				{
					Thread.Sleep(1000);
				}

				tempFile.Delete();
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not dispose");
			}

		}

		/// <summary>
		/// Starts the downloaded installer through the shell and then closes the owner form.
		/// </summary>
		public void LaunchInstaller()
		{
			try
			{
				var psi = new ProcessStartInfo
				{
					FileName = Path.Combine(Instance.UpdateDataFolder, Filename),
					UseShellExecute = true
				};

				var zennoposterInstallation = new Process { StartInfo = psi };
				zennoposterInstallation.Start();
				Instance.OwnerForm.Close();
			}
			catch (Exception ex)
			{
				_log.Debug(ex, "Could not launch installer");
			}

		}

		public void CancelDownload()
		{
			try
			{
				if(_updater.UpdaterControl.Client?.IsBusy ?? false)
				{
					_updater.UpdaterControl.Client.CancelAsync();
				}
			}
			catch (Exception)
			{
				_log.Debug("could not cancel download");
			}
		}


		protected virtual void OnVersionInfoChecked(VersionInfoCheckedEventArgs e)
		{
			VersionInfoChecked?.Invoke(this, e);
		}
	}
}
