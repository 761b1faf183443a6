using System.Collections.Generic;
using System.Windows;

namespace InstHostWpf.Forms
{
    /// <summary>
    /// What the error page shows: one message, or a list of messages with links, and the buttons
    /// to offer besides the exit.
    /// </summary>
    public class ErrorPageInfo
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public bool IsRepeatable { get; set; }

        public bool IsManyMessages { get; set; }

        public List<MessageStruct> Messages { get; set; }

        public string AdditionalButtonName { get; set; }

        public RoutedEventHandler AdditionalButtonAction { get; set; }
    }
}
