namespace IServer.Instance.EventArgs
{
    public class InstanceOptionsEventArgs : System.EventArgs
    {
    }
}
