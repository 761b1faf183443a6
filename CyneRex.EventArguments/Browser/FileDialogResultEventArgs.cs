namespace CyneRex.EventArguments.Browser
{
    public class FileDialogResultEventArgs : System.EventArgs
    {
    }
}
