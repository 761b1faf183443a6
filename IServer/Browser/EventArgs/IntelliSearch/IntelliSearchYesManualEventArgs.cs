namespace IServer.Browser.EventArgs.IntelliSearch
{
    public class IntelliSearchYesManualEventArgs : System.EventArgs
    {
    }
}
