namespace CyneRex.CodeConverter
    {
    public enum LastCommand
        {
        None
        }
    }
