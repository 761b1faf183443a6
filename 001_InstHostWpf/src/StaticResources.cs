namespace InstHostWpf
{
    public static class StaticResources
    {
        public static class LicensePageText
        {
            /// <summary>
            /// Update row: name, locale, installed version, new version.
            /// </summary>
            public const string LISTCONTAINER_UPDATE_NAME = "{0} {1} {2} to {3}";
        }
    }
}
