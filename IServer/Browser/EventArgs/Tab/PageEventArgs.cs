namespace IServer.Browser.EventArgs.Tab
{
    public class PageEventArgs : System.EventArgs
    {
    }
}
