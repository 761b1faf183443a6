namespace CyneRex.GlobalControls.AdditionalControls
{
    /// <summary>
    /// Состояние кнопки под мышью.
    /// </summary>
    public enum ControlCondition
    {
        Normal,
        Hover,
        Pressed
    }
}
