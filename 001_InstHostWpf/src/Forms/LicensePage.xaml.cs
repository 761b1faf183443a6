/*
 * Lets the user pick one of the licenses offered by the authorization service, then requests that
 * license and moves on. Prepare fills the list box with one ListItemsContainer per accessibility,
 * selects the cheapest one and labels the hardware-activation checkbox with the machine name.
 * Button_Click reads the selection and the checkbox, calls GetLicenses and goes to the
 * installation page or an error page depending on the service's ErrorCode. In silent mode DoWork
 * acts for the user: it copies the activation flag, selects the license whose sale id matches
 * SilentInstallerService.SaleID and runs the same click handler.
 */
using InstHostWpf.Containers;
using InstHostWpf.Services;
using InstInterface;
using SupportLib;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for LicensePage.xaml
    /// </summary>
    public partial class LicensePage : Page, IPage
    {

        /// <summary>
        /// Navigation host used to reach the next page or an error page; only the constructor that
        /// takes a PageControl sets it.
        /// </summary>
        private PageControl control;

        public LicensePage()
        {
            InitializeComponent();
            title.Text = Localization.Label.LicensePage.Title;
            continueButton.Content = Localization.Other.Button.Continue;
            messageLabel.Text = Localization.Label.LicensePage.Message;
        }

        public LicensePage(PageControl control) : this()
        {
            this.control = control;
        }

        public void Continue()
        {
        }

        public void DoWork()
        {
            // Reads and writes of the list box and checkbox go through the Dispatcher, which WPF
            // requires when the caller is not on the page's thread.
            Dispatcher.Invoke(() =>
            {
                activateHardware.IsChecked = SilentInstallerService.ActivateHardware;

                // When a sale id is given, the matching entry must exist; if it doesn't, the
                // installer exits with an error and the click is not run. An empty id keeps the
                // selection Prepare made.
                if (!string.IsNullOrEmpty(SilentInstallerService.SaleID))
                {
                    object selectedLicense = null;
                    foreach (object listBoxItem in Licenses.Items)
                    {
                        ListItemsContainer container = listBoxItem as ListItemsContainer;
                        if (container != null && container.License.Sale.Id == SilentInstallerService.SaleID)
                        {
                            selectedLicense = listBoxItem;
                            break;
                        }
                    }

                    if (selectedLicense != null)
                    {
                        Licenses.SelectedItem = selectedLicense;
                    }
                    else
                    {
                        SilentInstallerService.ExitWithError("Бесплатной версии с идентификатором " + SilentInstallerService.SaleID + " не существует", false);
                        return;
                    }
                }

                // Reuses the manual click path, so silent and interactive installs request the
                // license the same way.
                Button_Click(this, new RoutedEventArgs());
            });
        }

        public bool IsWorkNeeded()
        {
            return SilentInstallerService.IsSilentMode;
        }

        public void Pause()
        {
        }

        public void Prepare(object param = null)
        {
            Licenses.Items.Clear();
            List<ListItemsContainer> items = new List<ListItemsContainer>();

            foreach (SaleHardwareAccessibility license in AuthorizationService.GetInstance().Accessibilities)
            {
                ListItemsContainer item = new ListItemsContainer(license);
                items.Add(item);
                Licenses.Items.Add(item);
            }

            // Sorts ascending by Cost, so items[0] is the cheapest; e.g. costs 300 and 0 sort to
            // 0, 300. Only this local list is sorted, and the list box keeps the service's order.
            items.Sort((ListItemsContainer item1, ListItemsContainer item2) =>
            {
                return item1.License.Cost - item2.License.Cost;
            });

            Licenses.SelectedItem = items[0];
            Licenses.Focus();
            // This list only serves to find the cheapest entry; the list box holds its own
            // references to the same items.
            items.Clear();

            activateHardware.Content = "Активировать компьютер с именем " + Environment.MachineName + "  ";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Uses whichever entry is currently selected, whether Prepare, DoWork or the user set
            // it.
            SaleHardwareAccessibility selectedLicense = (Licenses.SelectedItem as ListItemsContainer).License;

            // An indeterminate checkbox (null) counts as activating.
            selectedLicense.Sale.NeedActivate = activateHardware.IsChecked ?? true;

            AuthorizationService.GetInstance().GetLicenses(selectedLicense);
            // Success is judged from the service's ErrorCode after the call, not from a return
            // value.
            if (AuthorizationService.GetInstance().ErrorCode == ErrCode.None)
            {
                control.NextPage(PageName.InstallationPage);
            }
            else
            {
                // The error page gets LicensePage as the page the error belongs to, marked
                // repeatable.
                control.ErrorPage(PageName.LicensePage, new ErrorPageInfo()
                    { IsRepeatable = true, Message = Localization.Error.Install.NoBackground, Title = Localization.Error.Install.CantRun });
            }
        }

        /// <summary>
        /// Added entries get white text with the selection flag set and removed entries get black
        /// without it; SetColor applies these to the entry's labels.
        /// </summary>
        private void Licenses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            for (int item = 0; item < e.AddedItems.Count; item++)
            {
                ListItemsContainer added = e.AddedItems[item] as ListItemsContainer;
                if (added != null)
                {
                    added.SetColor(Brushes.White, true);
                }
            }

            for (int item = 0; item < e.RemovedItems.Count; item++)
            {
                ListItemsContainer removed = e.RemovedItems[item] as ListItemsContainer;
                if (removed != null)
                {
                    removed.SetColor(Brushes.Black, false);
                }
            }
        }
    }
}
