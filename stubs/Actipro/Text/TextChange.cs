// Stand-in for the text change class of ActiproSoftware.Text: one replacement.
using System.Collections.Generic;

namespace ActiproSoftware.Text
{
    internal class TextChange : ITextChange, ITextChangeOperation
    {
        internal TextChange(string insertedText)
        {
            InsertedText = insertedText;
            Operations = new List<ITextChangeOperation> { this };
        }

        public IList<ITextChangeOperation> Operations { get; }

        public bool HasInsertion => InsertedText.Length > 0;

        public string InsertedText { get; }
    }
}
