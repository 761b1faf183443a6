using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using StringResources;
using InstHostWpf.Services;
using InstInterface;
using SupportLib;

namespace InstHostWpf.Forms
{
	public class WelcomePage : Page, IPage, IComponentConnector
	{
		private PageControl control;

		private PageName id;

		internal Button Button1;

		internal TextBlock productNameLabel;

		internal TextBlock productInfoLabel;

		internal CheckBox licenseAgree;

		internal Run LicenseRun;

		internal Hyperlink LicenseLink;

		private bool _contentLoaded;

		public WelcomePage()
		{
			InitializeComponent();
			Button1.Content = ResourceStrings.GetString(-204813323).Trim();
			LicenseRun.Text = ResourceStrings.GetString(-204813550).Replace(ResourceStrings.GetString(-204813531), ResourceStrings.GetString(-204813488));
			LicenseLink.Inlines.Clear();
			LicenseLink.Inlines.Add(ResourceStrings.GetString(-204813479));
		}

		public WelcomePage(PageControl control)
			: this()
		{
			this.control = control;
			id = PageName.WelcomePage;
		}

		public bool IsWorkNeeded()
		{
			return SilentInstallerService.IsSilentMode;
		}

		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Logger.Write(ResourceStrings.GetString(-204813168) + id.ToString());
				Process.Start(ResourceStrings.GetString(-204800276));
			}
			catch (Exception ex)
			{
				Logger.Write(ResourceStrings.GetString(-204805449), ex);
			}
		}

		private void Button1_Click(object sender, RoutedEventArgs e)
		{
			IProductInstallInstruction product = InstructionLoader.GetInstance().product;
			if (!string.IsNullOrEmpty(SilentInstallerService.InputInstallPath))
			{
				InstructionLoader.GetInstance().ChoosenPath = SilentInstallerService.InputInstallPath;
			}
			if (product.Status == ProductInstructionStatusEnum.Install)
			{
				if (SilentInstallerService.IsSilentMode)
				{
					control.NextPage(PageName.SoftwareInspectionPage);
				}
				else
				{
					control.ErrorPage(id, new ErrorPageInfo
					{
						Title = string.Format(ResourceStrings.GetString(-204813117), product.ProductDescription.Name),
						Message = ResourceStrings.GetString(-204813294),
						IsRepeatable = false,
						AdditionalButtonName = ResourceStrings.GetString(-204813241),
						AdditionalButtonAction = delegate
						{
							control.NextPage(PageName.SoftwareInspectionPage);
						}
					});
				}
			}
			else if (product.Status == ProductInstructionStatusEnum.Uninstall)
			{
				if (product.GetCustomParam(ResourceStrings.GetString(-204804182)) == ResourceStrings.GetString(-204804158) || product.GetCustomParam(ResourceStrings.GetString(-204808096)) == ResourceStrings.GetString(-204804158))
				{
					InstructionLoader.GetInstance().product.UninstallIsDeleteFromProgramFiles = true;
					control.NextPage(PageName.InstallationPage);
				}
				else
				{
					control.NextPage(PageName.UninstallOptions);
				}
			}
			else
			{
				control.NextPage(PageName.SoftwareInspectionPage);
			}
		}

		public void Prepare(object param = null)
		{
			IProductInstallInstruction product = InstructionLoader.GetInstance().product;
			productNameLabel.Text = product.ProductDescription.Name;
			productInfoLabel.Text = string.Format(ResourceStrings.GetString(-204813206), product.ProductDescription.Locale, product.ProductDescription.Version);
			if (product.Status == ProductInstructionStatusEnum.Uninstall)
			{
				Button1.Content = ResourceStrings.GetString(-204812903);
				licenseAgree.Visibility = Visibility.Hidden;
				Button1.IsEnabled = true;
				Button1.Margin = new Thickness(358.0, 163.0, 32.0, 192.0);
			}
			else
			{
				Button1.Content = ResourceStrings.GetString(-204813323).Trim();
				licenseAgree.Visibility = Visibility.Visible;
			}
			while (IsTextTrimmed())
			{
				productNameLabel.FontSize -= 1.0;
			}
		}

		private bool IsTextTrimmed()
		{
			Typeface typeface = new Typeface(productNameLabel.FontFamily, productNameLabel.FontStyle, productNameLabel.FontWeight, productNameLabel.FontStretch);
			FormattedText formattedText = new FormattedText(productNameLabel.Text, Thread.CurrentThread.CurrentCulture, productNameLabel.FlowDirection, typeface, productNameLabel.FontSize, productNameLabel.Foreground);
			return formattedText.Width > productNameLabel.Width;
		}

		public void Pause()
		{
		}

		public void Continue()
		{
		}

		public void DoWork()
		{
			if (!SilentInstallerService.IsSilentMode)
			{
				return;
			}
			base.Dispatcher.Invoke(delegate
			{
				if (SilentInstallerService.AcceptLicense)
				{
					licenseAgree.IsChecked = true;
					Button1_Click(this, new RoutedEventArgs());
				}
			});
		}

		private void LicenseAgree_OnChecked(object sender, RoutedEventArgs e)
		{
			Button1.IsEnabled = licenseAgree.IsChecked == true;
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent()
		{
			if (!_contentLoaded)
			{
				_contentLoaded = true;
				Uri resourceLocator = new Uri(ResourceStrings.GetString(-204812914), UriKind.Relative);
				Application.LoadComponent(this, resourceLocator);
			}
		}

		[DebuggerNonUserCode]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		void IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
			case 1:
				Button1 = (Button)target;
				Button1.Click += Button1_Click;
				break;
			case 2:
				productNameLabel = (TextBlock)target;
				break;
			case 3:
				productInfoLabel = (TextBlock)target;
				break;
			case 4:
				licenseAgree = (CheckBox)target;
				licenseAgree.Checked += LicenseAgree_OnChecked;
				licenseAgree.Unchecked += LicenseAgree_OnChecked;
				break;
			case 5:
				LicenseRun = (Run)target;
				break;
			case 6:
				LicenseLink = (Hyperlink)target;
				LicenseLink.Click += Hyperlink_Click;
				break;
			default:
				_contentLoaded = true;
				break;
			}
		}
	}
}
