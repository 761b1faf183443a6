namespace IServer.Instance.EventArgs
{
    public class ActiveExtensionChangedArgs : System.EventArgs
    {
    }
}
