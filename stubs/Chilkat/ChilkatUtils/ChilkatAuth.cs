// Stand-in for the product's Chilkat unlock helper, whose unlock code is not in the source:
// it holds no code and unlocks nothing (the Chilkat stand-in beside it needs no unlocking).
namespace ChilkatUtils
{
    public sealed class ChilkatAuth
    {
        public static readonly ChilkatAuth Instance = new ChilkatAuth();

        public bool Unlock()
        {
            return false;
        }
    }
}
