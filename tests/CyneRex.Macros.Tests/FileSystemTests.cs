using System;
using System.IO;
using CyneRex.Macros;
using Xunit;

public class FileSystemTests : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "macros-" + Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        if (Directory.Exists(_dir))
            Directory.Delete(_dir, true);
    }

    private string Lines(params string[] lines)
    {
        string path = Path.Combine(_dir, "sub", "lines.txt");
        foreach (string line in lines)
            FileSystem.FileAppendString(path, line);
        return path;
    }

    [Fact]
    public void AppendCountAndTakeLines()
    {
        string path = Lines("one", "two", "three", "four");
        Assert.Equal("one\r\ntwo\r\nthree\r\nfour", File.ReadAllText(path));
        Assert.Equal("4", FileSystem.FileCountOfLines(path));
        Assert.Equal("two", FileSystem.FileGetLine(path, "1"));
        Assert.Equal("three,four", string.Join(",", FileSystem.FileGetLines(path, "l:2")));
        Assert.Equal("four,one", string.Join(",", FileSystem.FileGetLines(path, "-1,0")));
        Assert.Equal("o", FileSystem.FileGetLine(path, "1", false, "[a-z]", "l"));
    }

    [Fact]
    public void TakenLinesAndBlocksAreRemovedAndAnEmptiedFileDeleted()
    {
        string path = Lines("one", "two", "three", "four");
        Assert.Equal("four,one", string.Join(",", FileSystem.FileGetLines(path, "3,0", true)));
        Assert.Equal("two\r\nthree", File.ReadAllText(path));
        Assert.Equal("two", FileSystem.FileGetLine(path, "0", true));
        Assert.Equal("1", FileSystem.FileCountOfLines(path));
        Assert.Equal("three", FileSystem.FileGetLine(path, "0", true));
        Assert.False(File.Exists(path));

        path = Lines("a;b;c");
        Assert.Equal("b", FileSystem.FileGetBlock(path, ";", "1", true));
        Assert.Equal("a\r\nc", File.ReadAllText(path));
    }

    [Fact]
    public void FolderMacrosListCountAndDelete()
    {
        Lines("x");
        File.WriteAllText(Path.Combine(_dir, "b.log"), "");
        File.WriteAllText(Path.Combine(_dir, "a.txt"), "");
        Assert.Equal(2, FileSystem.DirectoryCountOfFiles(_dir));
        Assert.Equal(string.Join("\r\n", Path.Combine(_dir, "a.txt"), Path.Combine(_dir, "b.log"), Path.Combine(_dir, "sub")).Replace("\r\n", Environment.NewLine),
            FileSystem.DirectorySubItem(_dir, "df", "0-9"));
        Assert.Contains(FileSystem.DirectoryRandomFile(_dir), new[] { Path.Combine(_dir, "a.txt"), Path.Combine(_dir, "b.log") });
        Assert.Equal("", FileSystem.DirectorySubItem(_dir, "f", "5"));

        FileSystem.DirectoryDeleteDirectory(Path.Combine(_dir, "sub"));
        Assert.True(Directory.Exists(Path.Combine(_dir, "sub")));
        FileSystem.DirectoryDeleteDirectory(Path.Combine(_dir, "sub"), true, false);
        Assert.False(Directory.Exists(Path.Combine(_dir, "sub")));
        Assert.Equal("", FileSystem.DirectoryRandomFile(Directory.CreateDirectory(Path.Combine(_dir, "empty")).FullName));
    }

    [Fact]
    public void RelativePathsAreTakenFromTheProgramFolder()
    {
        string name = "macros-" + Guid.NewGuid().ToString("N") + ".txt";
        string full = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
        try
        {
            File.WriteAllText(full, "a\r\nb");
            Assert.Equal("2", FileSystem.FileCountOfLines(name));
            FileSystem.FileCopy(name, name + ".copy");
            Assert.Equal("a\r\nb", File.ReadAllText(full + ".copy"));

            Directory.CreateDirectory(_dir);
            Directory.SetCurrentDirectory(_dir);
            File.WriteAllText(name + ".new", "elsewhere");
            FileSystem.FileAppendString(name + ".new", "c");
            Assert.Equal("c", File.ReadAllText(full + ".new"));
            Assert.Equal("c", FileSystem.FileGetLine(name + ".new", "0", true));
            Assert.False(File.Exists(full + ".new"));
            Assert.Equal("elsewhere", File.ReadAllText(name + ".new"));
        }
        finally
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete(full);
            File.Delete(full + ".copy");
            File.Delete(full + ".new");
        }
    }
}
