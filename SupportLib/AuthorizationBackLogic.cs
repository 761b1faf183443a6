namespace SupportLib
{
    public static class AuthorizationBackLogic
    {
        /// <summary>
        /// The manufacturer key under which the products and their accounts are registered.
        /// </summary>
        public const string ApplicationRoot = "CyneRex";

        /// <summary>
        /// Registry value holding the sale a product was licensed under.
        /// </summary>
        public const string SALE_ID = "SaleId";
    }
}
