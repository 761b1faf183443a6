namespace InstHostWpf
{
    /// <summary>
    /// Texts of the licence reload window, the inspection, success and uninstall option pages.
    /// </summary>
    public static class Localize
    {
        public const string ReloadLicenseWindow_Title = "Reconnect to your account";
        public const string ReloadLicenseWindow_Email = "Email";
        public const string ReloadLicenseWindow_Password = "Password";
        public const string ReloadLicenseWindow_ErrorMessage = "Wrong email or password. Try again.";
        public const string ReloadLicenseWindow_ButtonText = "Sign in";
        public const string ReloadLicenseWindow_RemindLink = "Forgot your password?";
        public const string ReloadLicenseWindow_IpBlockedErrorMessage = "Too many attempts: sign-in from your IP address is blocked for a while.";
        public const string InspectionPage_UpdateMessage = "Checking the computer...";
        public const string InspectionPage_ErrorMessage = "The computer does not meet the requirements";
        public const string InspectionPage_ProceedAnyway = "Proceed anyway";
        public const string SuccessPage_Hello = "Installed: ";
        public const string SuccessPage_EndDownload = "The installation has finished.";
        public const string SuccessPage_StartButton_Content = "Start";
        public const string SuccessPage_UninstallTitle = "Uninstalled: ";
        public const string SuccessPage_UninstallMessage = "The product has been removed from the computer.";
        public const string SuccessPage_RemoveWindows_ButtonName = "Close";
        public const string UninstallOptionsWindow_Title = "Uninstall options";
        public const string UninstallOptionsWindow_DeleteAllCheck = "Delete the program folder";
        public const string UninstallOptionsWindow_DeleteAllMessage = "Everything in the program folder is deleted, also files added after the installation.";
        public const string UninstallOptionsWindow_DeleteFromAppCheck = "Delete the settings";
        public const string UninstallOptionsWindow_DeleteFromAppDataMessage = "The settings and data kept in the application data folder are deleted.";
        public const string UninstallOptionsWindow_ContinueButton = "Continue";
    }
}
