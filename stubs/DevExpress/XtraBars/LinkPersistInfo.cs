// Stand-in for DevExpress.XtraBars.LinkPersistInfo: a link of a bar or menu as the designer
// writes it, made into the bar's or menu's link when it is initialized.
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }
}
