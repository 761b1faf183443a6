// Stand-in for the bookmark manager of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators:
// one bookmark a line, found from a line onwards.
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    public class BookmarkIndicatorManager : IndicatorTagManager<BookmarkIndicatorTag>
    {
        internal BookmarkIndicatorManager(IndicatorManager owner) : base(owner)
        {
        }

        public void Toggle(ITextSnapshotLine line)
        {
            if (!RemoveOnLine(line.Index))
                Add(line.TextRange, new BookmarkIndicatorTag());
        }

        /// <summary>
        /// The first bookmark the filter takes on a line after the given one (before it, searching
        /// up), going on from the other end of the document if the options let it wrap; or null.
        /// </summary>
        public TagVersionRange<BookmarkIndicatorTag> FindNext(ITextSnapshotLine line, TagSearchOptions<BookmarkIndicatorTag> options)
        {
            ITextSnapshot snapshot = Owner.Document.CurrentSnapshot;
            var ranges = GetInstances().Where(range => options.Filter == null || options.Filter(range))
                .Select(range => new { Range = range, Line = range.VersionRange.Translate(snapshot).StartLine.Index })
                .OrderBy(item => options.SearchUp ? -item.Line : item.Line).ToList();
            var next = ranges.FirstOrDefault(item => options.SearchUp ? item.Line < line.Index : item.Line > line.Index);
            if (next == null && options.CanWrap)
                next = ranges.FirstOrDefault();
            return next?.Range;
        }
    }
}
