// Stand-in for ActiproSoftware.Text.Utility.Ordering: where an orderable object goes against the
// one of the given key.
namespace ActiproSoftware.Text.Utility
{
    public class Ordering
    {
        public Ordering(string key, OrderPlacement placement)
        {
            Key = key;
            Placement = placement;
        }

        public string Key { get; }

        public OrderPlacement Placement { get; }
    }
}
