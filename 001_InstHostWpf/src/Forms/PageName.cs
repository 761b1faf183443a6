namespace InstHostWpf.Forms
{
    /// <summary>
    /// Pages of the installer wizard, the keys of PageControl's page list.
    /// </summary>
    public enum PageName
    {
        Empty,
        WelcomePage,
        SoftwareInspectionPage,
        InstallPathPage,
        ExternalAssemblies,
        SuccessPage,
        ErrorPage,
        RegistrationPage,
        ProductsPage,
        LoginPage,
        LicensePage,
        UninstallOptions,
        InstallationPage
    }
}
