namespace InstInterface
{
    public static class Consts
    {
        public const string IsMetaPackage = "IsMetaPackage";

        public const string TrueValue = "true";
    }
}
