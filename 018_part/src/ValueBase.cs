// Stand-in for the obfuscator VM's value type, which its handlers act on; no handler runs here.
internal class ValueBase
{
}
