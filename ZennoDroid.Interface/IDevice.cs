namespace ZennoDroid.Interface
{
    public interface IDevice
    {
        string AddressPort { get; }
    }
}
