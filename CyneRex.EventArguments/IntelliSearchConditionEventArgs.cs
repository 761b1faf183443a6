namespace CyneRex.EventArguments
{
    public class IntelliSearchConditionEventArgs : System.EventArgs
    {
    }
}
