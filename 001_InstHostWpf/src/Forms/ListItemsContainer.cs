/*
 * Builds the visual for one list entry, in three kinds: an installable product, an update of an
 * installed product, or a license. Each constructor creates a prepared container control, fills in
 * its captions, takes that control's MainGrid as its own content and copies the grid's height. It
 * collects the grid's Label children, including those one level down inside a StackPanel, so that
 * SetColor can recolor the whole entry at once when its selection changes.
 */
using InstInterface;
using SupportLib;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// Keeps the wrapped object (Product or License), so a page can map a selected entry back to
    /// its data.
    /// </summary>
    public class ListItemsContainer : UserControl
    {

        public ItemType Type { get; }
        public ProductDescription Product { get; }
        public SaleHardwareAccessibility License { get; }
        public HardwareDescription Hardware { get; }

        private Grid grid;
        /// <summary>
        /// Labels gathered at construction; SetColor only recolors labels in this list.
        /// </summary>
        private List<Label> lables;

        /// <summary>
        /// Brushes read from the update container's resources and applied only to the label named
        /// ProductPath; only the Update constructor assigns them.
        /// </summary>
        private Brush normal;
        private Brush selected;

        /// <summary>
        /// Type picks which container is built, and newVersion appears only in the update caption.
        /// Only Install and Update are handled here; license entries use the other constructor.
        /// </summary>
        public ListItemsContainer(ItemType type, ProductDescription product, string newVersion = "1.0.0.0")
        {
            lables = new List<Label>();
            Type = type;
            Product = product;
            if (Type == ItemType.Install)
            {
                var container = new InstallGrid();
                // A zero margin makes the grid fill the entry exactly, and the entry takes the
                // grid's height.
                container.MainGrid.Margin = new Thickness(0);
                Height = container.MainGrid.Height;
                container.ProductName.Content = Product.Name + " " + Product.Locale + " " + Product.Version + "  ";
                grid = container.MainGrid;
            }
            if (Type == ItemType.Update)
            {
                var container = new Containers.UpdateControl();
                normal = container.Resources["NormalItem"] as Brush;
                selected = container.Resources["SelectedItem"] as Brush;
                container.MainGrid.Margin = new Thickness(0);
                Height = container.MainGrid.Height;
                // The format string receives name, locale, current version and newVersion, in that
                // order.
                container.ProductName.Content = string.Format(StaticResources.LicensePageText.LISTCONTAINER_UPDATE_NAME, Product.Name, Product.Locale, Product.Version, newVersion);
                container.ProductPath.Content = product.InstallDir;
                grid = container.MainGrid;
            }
            // Searches labels placed directly in the grid and inside StackPanels one level down;
            // other panel types and deeper nesting are not searched.
            foreach (var child in grid.Children)
            {
                Label label = child as Label;
                if (label != null)
                {
                    lables.Add(label);
                }
                StackPanel panel = child as StackPanel;
                if (panel != null)
                {
                    foreach (var stackChild in panel.Children)
                    {
                        Label stackLable = stackChild as Label;
                        if (stackLable != null)
                        {
                            lables.Add(stackLable);
                        }
                    }
                }
            }
            Content = grid;
        }

        public ListItemsContainer(SaleHardwareAccessibility license)
        {
            lables = new List<Label>();
            Type = ItemType.License;
            License = license;
            // A license entry shows license.ToString() as its only caption.
            var container = new Containers.LicenseGrid();
            container.MainGrid.Margin = new Thickness(0);
            Height = container.MainGrid.Height;
            container.LicenseLabel.Content = license.ToString();
            grid = container.MainGrid;
            // Same label collection as the product constructor, so SetColor behaves alike for both
            // kinds.
            foreach (var child in grid.Children)
            {
                Label label = child as Label;
                if (label != null)
                {
                    lables.Add(label);
                }
                StackPanel panel = child as StackPanel;
                if (panel != null)
                {
                    foreach (var stackChild in panel.Children)
                    {
                        Label stackLable = stackChild as Label;
                        if (stackLable != null)
                        {
                            lables.Add(stackLable);
                        }
                    }
                }
            }
            Content = grid;
        }

        /// <summary>
        /// Applies brush to every collected label except the one named ProductPath, which switches
        /// between the selected and normal brushes according to selection. LicensePage passes white
        /// with true and black with false.
        /// </summary>
        public void SetColor(Brush brush, bool selection)
        {
            foreach (var item in lables)
            {
                if (item.Name == "ProductPath")
                {
                    if (selection)
                    {
                        item.Foreground = selected;
                    }
                    else
                    {
                        item.Foreground = normal;
                    }
                }
                else
                {
                    item.Foreground = brush;
                }
            }
        }
    }
}
