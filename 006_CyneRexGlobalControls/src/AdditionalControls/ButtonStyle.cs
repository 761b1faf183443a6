namespace CyneRex.GlobalControls.AdditionalControls
{
    /// <summary>
    /// Вид кнопки: обычная или картинка во всю кнопку.
    /// </summary>
    public enum ButtonStyle
    {
        Simple,
        BackgroundImage
    }
}
