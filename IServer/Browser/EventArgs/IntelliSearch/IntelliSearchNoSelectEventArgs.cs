namespace IServer.Browser.EventArgs.IntelliSearch
{
    public class IntelliSearchNoSelectEventArgs : System.EventArgs
    {
    }
}
