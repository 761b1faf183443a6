// Stand-in for ActiproSoftware.Text.ITextChange: a change of a document's text, made of operations.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    public interface ITextChange
    {
        IList<ITextChangeOperation> Operations { get; }
    }
}
