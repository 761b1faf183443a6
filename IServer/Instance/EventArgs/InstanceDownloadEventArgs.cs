namespace IServer.Instance.EventArgs
{
    public class InstanceDownloadEventArgs : System.EventArgs
    {
    }
}
