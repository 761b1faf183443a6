namespace IServer.Browser.EventArgs.IntelliSearch
{
    public class IntelliSearchYesAutomaticEventArgs : System.EventArgs
    {
    }
}
