namespace IServer.Browser.EventArgs.IntelliSearch
{
    public class IntelliSearchBeforeYesAutomaticEventArgs : System.EventArgs
    {
    }
}
