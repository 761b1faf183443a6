namespace CyneRex.DecisionTree
{
    public class IntelliSearchFieldsToGetValue
    {
    }
}
