namespace Global
{
    /// <summary>
    /// Учётная запись, данные входа которой хранятся в реестре.
    /// </summary>
    public enum Account
    {
        pro
    }
}
