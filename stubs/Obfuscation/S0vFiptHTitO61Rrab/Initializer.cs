// Stand-in for the obfuscator's static initializer that protected types call from their static
// constructors: nothing is protected here, so it does nothing.
namespace S0vFiptHTitO61Rrab
{
    public static class Initializer
    {
        public static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}
