// Stand-in for ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.LocationToPositionAlgorithm: how a
// point is turned into a text position; the stand-in takes the nearest character boundary for each.
namespace ActiproSoftware.UI.WinForms.Controls.SyntaxEditor
{
    public enum LocationToPositionAlgorithm
    {
        CaretBiasing,
        Closest,
        ClosestCharacterBoundary
    }
}
