namespace IServer.Instance.EventArgs
{
    public class ActiveTabChangeEventsArgs : System.EventArgs
    {
    }
}
