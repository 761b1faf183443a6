namespace Global
{
    public static class UIVariables
    {
        /// <summary>
        /// Managed id of the UI thread; the program sets it when its UI starts.
        /// </summary>
        public static int UiThreadId { get; set; }
    }
}
