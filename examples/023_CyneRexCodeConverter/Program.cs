using System;
using CyneRex.CodeConverter;

// Usage: CodeConverterExample CSharp|PHP <action id> <code> [<settings file> <variable>=<name>...]
// Wraps the code in the generated header and footer, prints it with the line where the user code
// starts, then (with a settings file) loads the generation settings, renames variables and saves.
internal static class Program
{
    private static void Main(string[] args)
    {
        CodeType type = (CodeType)Enum.Parse(typeof(CodeType), args[0]);
        string code = ExecutionPartOfCode.FullCode(ExecutionPartOfCode.HeaderOfCode(args[1], type), args[2], ExecutionPartOfCode.FooterOfCode(type), true);
        Console.WriteLine(code);
        Console.WriteLine("user code starts at row {0} (zero-based)", ExecutionPartOfCode.GetHeaderTextLinesCount(code));
        if (args.Length < 4)
            return;

        GenerationSettings settings = new GenerationSettings(args[3]);
        for (int i = 4; i < args.Length; i++)
        {
            string[] pair = args[i].Split('=');
            settings.Variables[(GenerationVariable)Enum.Parse(typeof(GenerationVariable), pair[0])].Variable = pair[1];
        }
        settings.SaveToFile(args[3]);
        foreach (var variable in new GenerationSettings(args[3]).Variables)
            Console.WriteLine("{0}: {1} ({2})", variable.Key, variable.Value.Variable, variable.Value.Comment);
    }
}
