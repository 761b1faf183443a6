namespace InstInterface
{
    /// <summary>
    /// A licence file that SetLicensesAction saves into the product's licence folder.
    /// </summary>
    public interface ILicense
    {
        string FileName { get; }

        byte[] Data { get; }
    }
}
