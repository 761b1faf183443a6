// Stand-in for ActiproSoftware.Text.Tagging.TagsChangedEventArgs: the data of a change of tags.
using System;

namespace ActiproSoftware.Text.Tagging
{
    public class TagsChangedEventArgs : EventArgs
    {
    }
}
