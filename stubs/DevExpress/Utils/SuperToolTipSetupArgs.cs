// Stand-in for DevExpress.Utils.SuperToolTipSetupArgs: the title and contents a SuperToolTip is
// set up from.
namespace DevExpress.Utils
{
    public class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();

        public ToolTipItem Contents { get; } = new ToolTipItem();
    }
}
