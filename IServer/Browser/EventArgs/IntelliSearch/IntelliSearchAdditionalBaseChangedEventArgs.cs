namespace IServer.Browser.EventArgs.IntelliSearch
{
    public class IntelliSearchAdditionalBaseChangedEventArgs : System.EventArgs
    {
    }
}
