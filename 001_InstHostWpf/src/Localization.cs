namespace InstHostWpf
{
    /// <summary>
    /// Texts of the login and licence pages, grouped by kind and page.
    /// </summary>
    public static class Localization
    {
        public static class Label
        {
            public static class LicensePage
            {
                public const string Title = "Licence";
                public const string Message = "Choose the licence to install the product with.";
            }

            public static class LoginPage
            {
                public const string Title = "Sign in";
                public const string Email = "Email";
                public const string Password = "Password";
            }
        }

        public static class Other
        {
            public static class Button
            {
                public const string Continue = "Continue";
                public const string Login = "Sign in";
            }

            public static class Link
            {
                public const string Remind = "Forgot your password?";
            }
        }

        public static class Error
        {
            public static class Install
            {
                public const string NoBackground = "The licence service did not answer.";
                public const string CantRun = "The installation can't continue";
            }

            public static class Login
            {
                public const string CommonError = "Wrong email or password. Try again.";
                public const string TooManyTries = "Too many attempts: sign-in from your IP address is blocked for a while.";
                public const string NoConnection = "No connection to the server.";
            }
        }
    }
}
