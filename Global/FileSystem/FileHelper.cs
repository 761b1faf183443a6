using System.IO;

namespace Global.FileSystem
{
    /// <summary>
    /// Имена файлов для сохранения.
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// Путь нового файла в папке folder по предложенному пути path: без недопустимых символов,
        /// имя не длиннее maxLength (пустое - defaultName), с номером "(n)", если такой файл уже есть.
        /// </summary>
        public string CreatePath(string path, string folder, string defaultName = "file", int maxLength = 255)
        {
            var name = path.StartsWith(folder) ? path.Substring(folder.Length) : Path.GetFileName(path);
            foreach (var c in Path.GetInvalidFileNameChars())
                name = name.Replace(c.ToString(), string.Empty);
            if (string.IsNullOrWhiteSpace(name))
                name = defaultName;
            if (name.Length > maxLength)
                name = name.Substring(name.Length - maxLength);
            var result = folder + name;
            for (var i = 1; File.Exists(result); i++)
                result = folder + Path.GetFileNameWithoutExtension(name) + "(" + i + ")" + Path.GetExtension(name);
            return result;
        }
    }
}
