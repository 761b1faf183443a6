/*
 * Plain data pair of a numeric Value and its string Argument, with no behaviour.
 */
namespace CommonTypes
{
    public class DiagramControlData
    {
        public double Value { set; get; }
        public string Argument { set; get; }
    }
}
