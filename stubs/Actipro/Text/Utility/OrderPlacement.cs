// Stand-in for ActiproSoftware.Text.Utility.OrderPlacement: before or after.
namespace ActiproSoftware.Text.Utility
{
    public enum OrderPlacement
    {
        Before,
        After
    }
}
