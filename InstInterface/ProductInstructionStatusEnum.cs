namespace InstInterface
{
    /// <summary>
    /// What the installer does with the product; DoActions picks its action list by it.
    /// </summary>
    public enum ProductInstructionStatusEnum
    {
        Unknown,
        Install,
        Update,
        Uninstall,
        Reinstall,
        Check
    }
}
