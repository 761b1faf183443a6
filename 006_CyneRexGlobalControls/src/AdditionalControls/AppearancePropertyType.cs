namespace CyneRex.GlobalControls.AdditionalControls
{
    /// <summary>
    /// Изменяемое свойство внешнего вида кнопки.
    /// </summary>
    public enum AppearancePropertyType
    {
        Image,
        ImageIndex16,
        ImageIndex32,
        BackColor
    }
}
