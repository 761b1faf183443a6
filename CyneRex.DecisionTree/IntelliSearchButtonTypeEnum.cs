namespace CyneRex.DecisionTree
{
    public enum IntelliSearchButtonTypeEnum
    {
    }
}
