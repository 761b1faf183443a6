using DevExpress.XtraBars;

namespace CyneRex.LogControl
{
    public partial class LogControlV5
    {
        /// <summary>
        /// Снимает отметки со всех цветов меню цветов.
        /// </summary>
        private void UnselectLogColors()
        {
            foreach (var itemLink in pmnColors.ItemLinks)
            {
                if (itemLink.Item is BarCheckItem checkItem)
                {
                    checkItem.Checked = false;
                }
            }
        }
    }
}
