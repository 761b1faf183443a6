// Stand-in for the indicator manager of ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators:
// a document's breakpoints, bookmarks, current statement and indicators of other taggers, each
// range moved with the changes of the text. The SyntaxEditor draws them.
using System;
using System.Collections.Generic;
using System.Linq;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Indicators
{
    public class IndicatorManager
    {
        private readonly Dictionary<Type, IndicatorTagManager<IndicatorClassificationTagBase>> _taggers = new Dictionary<Type, IndicatorTagManager<IndicatorClassificationTagBase>>();

        internal IndicatorManager(EditorDocument document)
        {
            Document = document;
            Breakpoints = new BreakpointIndicatorManager(this);
            Bookmarks = new BookmarkIndicatorManager(this);
            CurrentStatement = new CurrentStatementIndicatorManager(this);
            document.TextChanged += (sender, e) =>
            {
                ((BreakpointIndicatorManager)Breakpoints).Adjust(e);
                Bookmarks.Adjust(e);
                CurrentStatement.Adjust(e);
                foreach (IndicatorTagManager<IndicatorClassificationTagBase> tagger in _taggers.Values)
                    tagger.Adjust(e);
            };
        }

        internal event EventHandler Changed;

        public IBreakpointIndicatorManager Breakpoints { get; }

        public BookmarkIndicatorManager Bookmarks { get; }

        public CurrentStatementIndicatorManager CurrentStatement { get; }

        internal ICodeDocument Document { get; }

        public void Add<TTagger, TTag>(TextSnapshotRange snapshotRange, TTag tag) where TTagger : IndicatorClassificationTaggerBase<TTag> where TTag : IndicatorClassificationTagBase
        {
            if (!_taggers.TryGetValue(typeof(TTagger), out IndicatorTagManager<IndicatorClassificationTagBase> tagger))
                _taggers[typeof(TTagger)] = tagger = new IndicatorTagManager<IndicatorClassificationTagBase>(this);
            tagger.Add(snapshotRange.TextRange, tag);
        }

        public void Clear<TTagger, TTag>() where TTagger : IndicatorClassificationTaggerBase<TTag> where TTag : IndicatorClassificationTagBase
        {
            if (_taggers.TryGetValue(typeof(TTagger), out IndicatorTagManager<IndicatorClassificationTagBase> tagger))
                tagger.Clear();
        }

        /// <summary>
        /// The indicators that classify text, those of other taggers first, then the breakpoints
        /// and the current statement, each drawn over the ones before it.
        /// </summary>
        internal IEnumerable<TagVersionRange<IndicatorClassificationTagBase>> ClassifyingRanges()
        {
            return _taggers.Values.SelectMany(tagger => tagger.GetInstances())
                .Concat(Breakpoints.GetInstances().Select(range => new TagVersionRange<IndicatorClassificationTagBase>(range.VersionRange, range.Tag)))
                .Concat(CurrentStatement.GetInstances().Select(range => new TagVersionRange<IndicatorClassificationTagBase>(range.VersionRange, range.Tag)));
        }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
