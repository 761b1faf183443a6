namespace InstInterface
{
    public static class Configurator
    {
        /// <summary>
        /// HKCU key whose product and version subkeys name, in their Location value, folders of
        /// external assemblies kept by earlier installations.
        /// </summary>
        public const string ExternalRegistryPath = @"SOFTWARE\LorveRex\Installer\ExternalAssemblesPath";
    }
}
