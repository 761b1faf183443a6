using System;
using System.Globalization;
using System.IO;

/// <summary>
/// A daily count kept in a file, so that every process using the same folder shares it. The file
/// holds the UTC day and the count: "yyyy-MM-dd count".
/// </summary>
internal sealed class SharedFileCounter
{
    private readonly string _path;

    public SharedFileCounter(string path)
    {
        _path = path;
    }

    public void ResetIfNewDay()
    {
        var stored = Read();
        if (stored == null || stored[0] != Today())
            SetCount(0);
    }

    public int GetCount()
    {
        var stored = Read();
        return stored == null ? 0 : int.Parse(stored[1], CultureInfo.InvariantCulture);
    }

    public void SetCount(int count)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_path));
        File.WriteAllText(_path, Today() + " " + count.ToString(CultureInfo.InvariantCulture));
    }

    private string[] Read()
    {
        return File.Exists(_path) ? File.ReadAllText(_path).Split(' ') : null;
    }

    private static string Today()
    {
        return DateTime.UtcNow.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
