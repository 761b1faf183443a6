namespace CyneRex.CodeConverter
    {
    public enum CodeType
        {
        CSharp,
        PHP
        }
    }
