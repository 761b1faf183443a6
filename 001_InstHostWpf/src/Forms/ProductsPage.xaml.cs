/*
 * Lets the user choose between a fresh install of the main product and an update of one of the
 * other products the instruction loader found. Prepare fills the list each time the page is shown
 * and preselects the first update entry. The continue button writes the choice into the shared
 * product, as its status and, for updates, the product being updated, then moves on. A fresh
 * install goes to the install path page and an update to the login page. In silent mode no choice
 * is shown: DoWork asks the silent service which product to update and which page to open next.
 */
using InstInterface;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Логика взаимодействия для ProductsPage.xaml
    /// </summary>
    public partial class ProductsPage : Page, IPage
    {
        PageControl control;

        public ProductsPage()
        {
            InitializeComponent();
            title.Text = "Выбор базового продукта";
            continueButton.Content = "Продолжить";
        }

        public ProductsPage(PageControl control) : this()
        {
            this.control = control;
        }

        public void DoWork()
        {
            // Runs only in silent mode, which matches IsWorkNeeded, so PageControl calls it on the
            // thread pool right after Prepare.
            if (SilentInstallerService.IsSilentMode)
            {
                var product = Services.InstructionLoader.GetInstance().product;

                ProductInstructionStatusEnum status;
                PageName pageName;

                // попытка найти обновляемый продукт
                ProductDescription updatedProductDescription = SilentInstallerService.GetUpdatedProduct(
                    Services.InstructionLoader.GetInstance().OtherProducts, new Version(product.ProductDescription.Version), out status, out pageName);
                
                // On error nothing is set and no page is queued.
                if (!SilentInstallerService.HasError)
                {
                    product.UpdatedProduct = updatedProductDescription;
                    product.Status = status;
                    control.NextPage(pageName);
                }
            }
        }

        public bool IsWorkNeeded()
        {
            return SilentInstallerService.IsSilentMode;
        }


        //Добавление в список одного продукта
        public void CreateSingleProduct(ItemType action, ProductDescription product, string version = "1.0.0.0")
        {
            ListItemsContainer item = new ListItemsContainer(action, product, version);
            Products.Items.Add(item);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when no entry is selected.
            var item = Products.SelectedItem as ListItemsContainer;
            if (item != null)
            {
                //установка
                if (item.Type == ItemType.Install)
                {
                    Services.InstructionLoader.GetInstance().product.Status = ProductInstructionStatusEnum.Install;
                    control.NextPage(PageName.InstallPathPage);
                }
                else
                {
                    // An update records the product being replaced and goes through the login page
                    // first.
                    Services.InstructionLoader.GetInstance().product.Status = ProductInstructionStatusEnum.Update;
                    Services.InstructionLoader.GetInstance().product.UpdatedProduct = item.Product;
                    control.NextPage(PageName.LoginPage);
                }
            }
        }

        public void Pause()
        {

        }

        public void Continue()
        {

        }

        /// <summary>
        /// Rebuilds the list from scratch on every visit, so entries are not duplicated.
        /// </summary>
        public void Prepare(object param = null)
        {
            //получаю список продуктов и добавляю в список
            Products.Items.Clear();
            Services.InstructionLoader inst = Services.InstructionLoader.GetInstance();

            var mainProduct = inst.product;

            // The install entry is left out when the product may only update older versions.
            if (!mainProduct.OnlyUpdateOldVersion)
            {
                //установка
                CreateSingleProduct(ItemType.Install, mainProduct.ProductDescription, "1.0.0.0");
            }

            //список других продуктов для обновления
            List<ProductDescription> otherProducts = inst.OtherProducts;
            // Each update entry shows the main product's version, the one it will be updated to.
            string version = Services.InstructionLoader.GetInstance().product.ProductDescription.Version;

            foreach (ProductDescription product in otherProducts)
            {
                CreateSingleProduct(ItemType.Update, product, version);
            }

            if (otherProducts.Count > 0)
            {
                // Selects the first update entry: with one install entry and two updates, Count is
                // 3 and the index is 3 - 2 = 1; without the install entry it is 0.
                Products.SelectedIndex = Products.Items.Count - otherProducts.Count;
            }

            Products.Focus();
        }

        //событие при переключении выбранного объекта
        private void Products_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            for (int i = 0; i < e.AddedItems.Count; i++)
            {
                var item = e.AddedItems[i] as ListItemsContainer;
                if (item != null)
                {
                    item.SetColor(Brushes.White, true);
                }
            }

            for (int i = 0; i < e.RemovedItems.Count; i++)
            {
                var item = e.RemovedItems[i] as ListItemsContainer;

                if (item != null)
                {
                    item.SetColor(Brushes.Black, false);
                }
            }
        }

    }
}
