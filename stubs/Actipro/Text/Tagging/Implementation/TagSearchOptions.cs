// Stand-in for ActiproSoftware.Text.Tagging.Implementation.TagSearchOptions<T>: how to look for the
// next tag: upwards or down, wrapping past the end, and which tags count.
using System;

namespace ActiproSoftware.Text.Tagging.Implementation
{
    public class TagSearchOptions<T> where T : ITag
    {
        public bool CanWrap { get; set; }

        public bool SearchUp { get; set; }

        public Predicate<TagVersionRange<T>> Filter { get; set; }
    }
}
