namespace InstHost
{
    /// <summary>
    /// How the installer was started; Uninstall when it runs as the product's uninstaller.
    /// </summary>
    public class AppSettings
    {
        public static AppSettings Instance { get; } = new AppSettings();

        public bool Uninstall { get; set; }
    }
}
