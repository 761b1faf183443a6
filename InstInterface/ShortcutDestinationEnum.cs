namespace InstInterface
{
    public enum ShortcutDestinationEnum
    {
        Desktop,
        StartMenu
    }
}
