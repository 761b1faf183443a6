namespace InstGlobal.UserAuth
{
    /// <summary>
    /// An account of the user area: the login with the typed password or the stored hash.
    /// </summary>
    public class User
    {
        public string Login { get; set; }

        public string Password { get; set; }

        public string PasswordHash { get; set; }

        public string UserId { get; set; }
    }
}
