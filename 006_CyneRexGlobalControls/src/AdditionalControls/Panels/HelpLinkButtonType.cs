namespace CyneRex.GlobalControls.AdditionalControls.Panels
{
    /// <summary>
    /// Откуда кнопка справки берёт ссылку: у формы, из свойства Link или у подписчиков события.
    /// </summary>
    public enum HelpLinkButtonType
    {
        ByForm,
        ByConstant,
        ByEvent
    }
}
