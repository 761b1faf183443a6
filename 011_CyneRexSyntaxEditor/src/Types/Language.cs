/*
 * Languages an editor or project can use, with None as the default zero and the Addon entries
 * ahead of the general languages, so inserting an entry shifts the numeric value of every entry
 * after it.
 */
namespace CyneRex.SyntaxEditor.Types {
    public enum Language {
        None,
        MacrosAddon,
        CSharpAddon,
        VBAddon,
        Assembly,
        BatchFile,
        C,
        Cpp,
        CSharp,
        Css,
        Ebnf,
        Html,
        IniFile,
        Java,
        JavaScript,
        Lua,
        Markdown,
        Msil,
        Pascal,
        Perl,
        Php,
        PowerShell,
        Python,
        Rtf,
        SQL,
        VB,
        VBScript,
        Xaml,
        Xml,
        Txt
    }
}
