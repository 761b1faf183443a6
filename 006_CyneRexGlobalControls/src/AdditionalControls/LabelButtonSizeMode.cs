namespace CyneRex.GlobalControls.AdditionalControls
{
    /// <summary>
    /// Размер кнопки.
    /// </summary>
    public enum LabelButtonSizeMode
    {
        Small,
        Medium,
        Large
    }
}
