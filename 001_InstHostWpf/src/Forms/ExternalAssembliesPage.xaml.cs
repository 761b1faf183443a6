/*
 * Page that lets the user pick a folder of earlier external assemblies to copy into the new
 * install. Prepare fills the Folders list with a "do not copy" sentinel, then adds locations found
 * by walking three levels of registry subkeys under the current user. The Next handler stores the
 * chosen folder on the current product and then moves on. Silent mode skips the walk and presses
 * Next at once with the sentinel selected.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Win32;
using InstInterface;
using InstHostWpf.Services;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Interaction logic for ExternalAssembliesPage.xaml
    /// </summary>
    public partial class ExternalAssembliesPage : Page, IPage
    {
        private PageControl control;
        /// <summary>
        /// Sentinel first list item; when it is selected, OldExternalAssembliesPath is left
        /// unchanged.
        /// </summary>
        private const string DO_NOT_COPY_ITEM = "Не копировать";

        /// <summary>
        /// Конструктор для дизайнера
        /// </summary>
        public ExternalAssembliesPage()
        {
            InitializeComponent();
            title.Text = InstallerNew.Resources.Resources.ExternalAssembliesTitle;
            continueButton.Content = InstallerNew.Resources.Resources.Next;
            messageLabel.Text = InstallerNew.Resources.Resources.ExternalAssembliesMessage;
        }

        /// <summary>
        /// Runtime constructor; the control field it sets is needed for every navigation the page
        /// makes.
        /// </summary>
        public ExternalAssembliesPage(PageControl control)
            : this()
        {
            this.control = control;
        }

        /// <summary>
        /// Возобновить работу текущей страницы.
        /// </summary>
        public void Continue()
        { }

        public void DoWork()
        { }

        /// <summary>
        /// Returns false, so DoWork, Pause and Continue never have anything to do for this page.
        /// </summary>
        public bool IsWorkNeeded()
        {
            return false;
        }

        /// <summary>
        /// Приостановить работу текущей страницы.
        /// </summary>
        public void Pause()
        { }

        /// <summary>
        /// Подготовить содержимое страницы к отображению.
        /// </summary>
        /// <param name="param">Параметры, которые будут использованы при подготовки.</param>
        public void Prepare(object param = null)
        {
            try
            {
                // The list is rebuilt on each Prepare, with the sentinel selected by default so
                // SelectedItem is not null when Next is pressed.
                Folders.Items.Clear();
                Folders.Items.Add(DO_NOT_COPY_ITEM);
                Folders.SelectedItem = Folders.Items[0];

                // Для работы тихого режима обязательна кнопка 'Далее'
                if (SilentInstallerService.IsSilentMode)
                {
                    Button_Click(this, new RoutedEventArgs());
                    return;
                }

                // Keys are walked as three nested levels of subkeys; each innermost key's Location
                // value, with a backslash appended, becomes a candidate folder.
                var subKeys = RegistryActions.GetSubKeys(Registry.CurrentUser.OpenSubKey(Configurator.ExternalRegistryPath));

                foreach (var subKey in subKeys)
                {
                    var productSubKeys = RegistryActions.GetSubKeys(subKey);

                    foreach (var productSubKey in productSubKeys)
                    {
                        var versionSubKeys = RegistryActions.GetSubKeys(productSubKey);
                        
                        foreach (var versionSubKey in versionSubKeys)
                        {
                            try
                            {
                                var locationPath = versionSubKey?.GetValue("Location")?.ToString() + "\\";
                                if (Directory.Exists(locationPath))
                                {
                                    // A folder is listed if it holds any .dll anywhere beneath it,
                                    // or if it has at least one subdirectory even without a dll.
                                    if (Directory.GetFiles(locationPath, "*.dll", SearchOption.AllDirectories).Length > 0
                                    || Directory.GetDirectories(locationPath).Length > 0)
                                    {
                                        Folders.Items.Add(locationPath);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one version key is logged and skipped, so the
                                // remaining keys are still scanned.
                                Logger.Write($"Ключ реестра '{versionSubKey}' не имеет параметра 'Location'.", ex);
                            }
                        }
                    }
                }

                Folders.Focus();
            }
            catch (Exception e)
            {
                // Any other failure skips the choice and navigates the same way the Next handler
                // would, without setting a path.
                Logger.WriteE("Произошла ошибка при проверке реестра: " + e.Message + " // " + e.StackTrace);
                if (InstructionLoader.GetInstance().product.GetCustomParam("skipZenveviaLicense") == "false")
                    control.NextPage(PageName.RegistrationPage);
                else
                    control.NextPage(PageName.LoginPage);
            }
        }

        /// <summary>
        /// Обработчик кнопки "Далее"
        /// задаем источники для копирования внешних сборок
        /// после перехода к следующей странице
        /// </summary>
        /// <param name="sender">Обработчик события.</param>
        /// <param name="e">Параметры события.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IProductInstallInstruction currentProduct = InstructionLoader.GetInstance().product;
            string selectedItem = Folders.SelectedItem.ToString();

            if (selectedItem != DO_NOT_COPY_ITEM)
            { currentProduct.OldExternalAssembliesPath = selectedItem; }

            // Only the exact string "false" leads to the registration page; any other value,
            // including a missing parameter, goes to the login page.
            if (currentProduct.GetCustomParam("skipZenveviaLicense") == "false")
            { control.NextPage(PageName.RegistrationPage);}
            else { control.NextPage(PageName.LoginPage); }
        }

        /// <summary>
        /// Обработчик события смены выделения для элементов
        /// списка выбора версии ExternalAssemblies.
        /// </summary>
        /// <param name="sender">Обработчик события.</param>
        /// <param name="e">Параметры события.</param>
        private void Licenses_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only ListItemsContainer items are recoloured, white when selected and black when
            // deselected; the plain strings added by Prepare don't match and are left as they are.
            for (int i = 0; i < e.AddedItems.Count; i++)
            {
                if (e.AddedItems[i] is ListItemsContainer item)
                {
                    item.SetColor(Brushes.White, true);
                }
            }

            for (int i = 0; i < e.RemovedItems.Count; i++)
            {
                if (e.RemovedItems[i] is ListItemsContainer item)
                {
                    item.SetColor(Brushes.Black, false);
                }
            }
        }
    }
}
