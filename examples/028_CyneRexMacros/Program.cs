using System;
using System.IO;
using CyneRex.Macros;

// Usage: MacrosExample <spintax> <file> <line selector> [<line to append>...]
// Expands the spintax in simple and extended mode, appends the lines to the file, then prints
// its line count, the selected lines ("0", "l:2", "1-3,5"), the files of its folder and a random one.
internal static class Program
{
    private static void Main(string[] args)
    {
        Spintaxer spintaxer = new Spintaxer();
        Console.WriteLine("simple:   {0}", spintaxer.SpinString(args[0]));
        Console.WriteLine("extended: {0}", spintaxer.SpinString(args[0], true));

        string file = Path.GetFullPath(args[1]);
        for (int i = 3; i < args.Length; i++)
            FileSystem.FileAppendString(file, args[i]);
        Console.WriteLine("lines: {0}", FileSystem.FileCountOfLines(file));
        Console.WriteLine("selected: {0}", string.Join(" | ", FileSystem.FileGetLines(file, args[2])));
        Console.WriteLine("files:\n{0}", FileSystem.DirectorySubItem(Path.GetDirectoryName(file), "f", "0-9"));
        Console.WriteLine("random file: {0}", FileSystem.DirectoryRandomFile(Path.GetDirectoryName(file)));
    }
}
