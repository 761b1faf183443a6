using System;
using CyneRex.JXParser;
using CyneRex.JXParser.Helpers;

// Usage: JXParserExample json|xml <text> <path>... [--set <name> <value>]
// Parses the text, prints the value at each macro path (".a.b[2]", ".a[\"id\"]"), sets a member
// at the top and prints the text back, beautified.
internal static class Program
{
    private static void Main(string[] args)
    {
        bool json = args[0] == "json";
        object doc = json ? (object)JsonDynamic.Parse(args[1]) : XmlDynamic.Parse(args[1]);
        for (int i = 2; i < args.Length; i++)
        {
            if (args[i] == "--set")
            {
                object target = json ? doc : MacrosHelper.ExecuteXmlToObject2((XmlDynamic)doc, "." + ((XmlDynamic)doc).GetMembersList()[0]);
                MacrosHelper.SetMember(target, args[i + 1], args[i + 2]);
                break;
            }
            string value = json ? MacrosHelper.ExecuteJson((JsonDynamic)doc, args[i]) : MacrosHelper.ExecuteXml((XmlDynamic)doc, args[i]);
            Console.WriteLine("{0} = {1}", args[i], value);
        }
        Console.WriteLine(json ? JsonDynamic.Beautify(doc.ToString()) : XmlDynamic.Beautify(doc.ToString()));
    }
}
