// Stand-in for DevExpress.Utils.SuperToolTip, a tip of several formatted items; this stand-in's
// controller shows plain text only.
namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        internal string Text { get; private set; }

        public void Setup(SuperToolTipSetupArgs info)
        {
            Text = string.IsNullOrEmpty(info.Title.Text) ? info.Contents.Text : string.IsNullOrEmpty(info.Contents.Text) ? info.Title.Text : info.Title.Text + "\n" + info.Contents.Text;
        }
    }
}
