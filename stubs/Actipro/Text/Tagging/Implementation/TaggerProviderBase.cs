// Stand-in for ActiproSoftware.Text.Tagging.Implementation.TaggerProviderBase<T>, the base of a
// provider of taggers of type T; the providers here make their taggers themselves.
namespace ActiproSoftware.Text.Tagging.Implementation
{
    public abstract class TaggerProviderBase<T>
    {
    }
}
