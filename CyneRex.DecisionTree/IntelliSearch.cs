namespace CyneRex.DecisionTree
{
    public class IntelliSearch
    {
    }
}
