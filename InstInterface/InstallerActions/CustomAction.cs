using System;

namespace InstInterface.InstallerActions
{
    public class CustomAction : InstallerAction
    {
        public string CustomName { get; set; }

        public Func<bool> DoFunc { get; set; }

        public override bool Do()
        {
            return DoFunc();
        }

        public override string ToString()
        {
            return CustomName;
        }
    }
}
