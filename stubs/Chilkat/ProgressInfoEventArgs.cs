// Stand-in for Chilkat's progress-info event data: a name and a value describing a step.
using System;

namespace Chilkat
{
    public class ProgressInfoEventArgs : EventArgs
    {
        public ProgressInfoEventArgs(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
