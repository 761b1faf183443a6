namespace CyneRex.DecisionTree
{
    public class IntelliSearchDecisionTaken
    {
    }
}
