// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation.IndicatorClassificationTaggerBase<T>:
// the tagger of a document's indicators of one kind, placed among the taggers by its orderings.
// The stand-in's indicators are kept and drawn by the document's indicator manager, by tagger type.
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Utility;

namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation
{
    public abstract class IndicatorClassificationTaggerBase<T> where T : IndicatorClassificationTagBase
    {
        protected IndicatorClassificationTaggerBase(string key, IEnumerable<Ordering> orderings, ICodeDocument document, bool isForLanguage)
        {
        }
    }
}
