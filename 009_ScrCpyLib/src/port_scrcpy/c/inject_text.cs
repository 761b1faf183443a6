namespace ScrCpyLib.port_scrcpy.c
{
    struct inject_text
    {
        internal string text;
    }
}
