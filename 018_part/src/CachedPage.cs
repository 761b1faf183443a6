// Stand-in for a page of the obfuscator's resource cache; nothing is cached here.
internal sealed class CachedPage
{
}
