using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CyneRex.LogLibrary;

namespace CyneRex.Macros
{
    /// <summary>
    /// Static helpers behind file and folder macros; every public path goes through
    /// Global.Variables.FileLocation first.
    /// </summary>
    public static class FileSystem
    {
        /// <summary>
        /// Plain prefix test against Environment.SystemDirectory, ordinal by culture rules and
        /// case-sensitive, so a differently cased path to the same folder does not match.
        /// </summary>
        private static bool IsSystemFolder(string path)
        {
            return path.StartsWith(Environment.SystemDirectory);
        }

        /// <summary>
        /// Узнать число файлов в папке
        /// </summary> 
        /// <param name="pathToDirectory">Путь к папке</param> 
        public static int DirectoryCountOfFiles(string pathToDirectory)
        {
            return Directory.GetFiles(Global.Variables.FileLocation(pathToDirectory)).Length;
        }

        /// <summary>
        /// Получить имя случайного файла из папки
        /// </summary> 
        /// <param name="pathToDirectory">Путь к папке</param> 
        public static string DirectoryRandomFile(string pathToDirectory)
        {
            // Only files directly in the folder are listed; subfolders are not searched.
            var files = Directory.GetFiles(Global.Variables.FileLocation(pathToDirectory));
            int count = files.Length;
            if (count == 0)
                return string.Empty;

            // A new Random is seeded from the low 32 bits of the clock ticks on every call, so two
            // calls within the same tick return the same file.
            Random rnd = new Random(((int)DateTime.Now.Ticks));
            // Upper bound is exclusive, so the index is always 0..count-1.
            return files[rnd.Next(0, count)];
        }

        /// <summary>
        /// Получить список объектов из директории.
        /// </summary> 
        /// <param name="pathToDirectory">Путь к папке.</param> 
        /// <param name="items">Объекты:\r\nd - директории\r\nf - файлы</param> 
        /// <param name="itemNumber">Интересующий элемент:\r\n{{f:0}} - первый\r\n{{f:l:3}} - последний и 2 перед ним.</param> 
        /// <param name="sortAlphabetically">Сортировать по алфавиту.</param> 
        public static string DirectorySubItem(string pathToDirectory, string items, string itemNumber = "0", bool sortAlphabetically = true)
        {
            DirectoryInfo directory = new DirectoryInfo(Global.Variables.FileLocation(pathToDirectory));
            List<string> allItems = new List<string>();
            // Contains tests for a substring, so "df" or "fd" collects both kinds, and any other
            // text containing d or f counts too.
            if (items.Contains("d"))
            {
                allItems.AddRange(directory.GetDirectories().Select(d => d.FullName));
            }
            if (items.Contains("f"))
            {
                allItems.AddRange(directory.GetFiles().Select(f => f.FullName));
            }
            // Without sorting, folders come first, then files, each in the order the file system
            // returns them.
            if (sortAlphabetically)
            {
                // Default string comparison is culture-sensitive, so order may differ from a plain
                // ordinal sort.
                allItems.Sort();
            }
            // Indexes come back in the order the selector lists them, and the output keeps that
            // order.
            int[] neededItems = Global.ElementsFromCollection.NumbersOfElementCollection(allItems.Count, itemNumber);
            StringBuilder sb = new StringBuilder();
            foreach (int ni in neededItems)
            {
                sb.AppendLine(allItems[ni]);
            }
            // Only the trailing newline is trimmed; an empty selection gives an empty string.
            return sb.ToString().TrimEnd('\r', '\n');
        }
        /// <summary>
        /// Удалить из папки все файлы всоответствии с указанной маской
        /// </summary> 
        /// <param name="pathToDirectory">Путь к папке</param> 
        /// <param name="pattern">Маска</param> 
        public static void DirectoryDeleteFileByMask(string pathToDirectory, string pattern)
        {
            var info = new DirectoryInfo(Global.Variables.FileLocation(pathToDirectory));

            // The mask follows GetFiles wildcard rules and covers only the top level of the
            // folder.
            foreach (FileInfo fileInfo in info.GetFiles(pattern))
            {
                // Files under the system directory are skipped without any notice.
                if (fileInfo.Exists && !IsSystemFolder(fileInfo.FullName))
                {
                    // мы будем ждать первого успешного завершения операции, т.к. файлы могут быть переименнованы или не даступны. (ВАРИАНТ 1)
                    try
                    {
                        fileInfo.Delete(); //сразу пробуем удалить
                    }
                    catch
                    {
                        // One retry only: if the second Delete also fails, its exception reaches
                        // the caller and the files after it in the list are left alone.
                        Thread.Sleep(1000);//не получилось? Подождем 1 сек....
                        fileInfo.Delete(); //да было же занято ... :/
                    }
                }
            }
        }

        /// <summary>
        /// Удалить файл
        /// </summary>
        /// <param name="pathToFile">Путь к файлу</param> 
        public static void DirectoryDeleteFile(string pathToFile)
        {
            FileInfo info = new FileInfo(Global.Variables.FileLocation(pathToFile));

            // A missing file or one under the system directory is ignored without error.
            if (info.Exists && !IsSystemFolder(info.FullName))
            {
                // мы будем ждать первого успешного завершения операции, т.к. файлы могут быть переименнованы или не даступны. (ВАРИАНТ 1)
                try
                {
                    info.Delete(); //сразу пробуем удалить
                }
                catch
                {
                    // Single retry after a one second pause; a second failure throws to the
                    // caller.
                    Thread.Sleep(1000);//не получилось? Подождем 1 сек....
                    info.Delete(); //да было же занято ... :/
                }
            }

        }

        /// <summary>
        /// Удалить папку
        /// </summary> 
        /// <param name="pathToDirectory">Путь к папке</param> 
        public static void DirectoryDeleteDirectory(string pathToDirectory, bool recursive = true, bool onlyFromStartupPath = true)
        {
            // No system directory check here; the startup path test below is the only guard.
            DirectoryInfo info = new DirectoryInfo(Global.Variables.FileLocation(pathToDirectory));

            if (info.Exists)
            {
                // Prefix test only, so with onlyFromStartupPath false any existing folder can be
                // deleted, recursively by default.
                if (!onlyFromStartupPath || (info.FullName.StartsWith(Global.Variables.StartupPath)))
                {
                    // мы будем ждать первого успешного завершения операции, т.к. файлы могут быть переименнованы или не даступны. (ВАРИАНТ 1)
                    try
                    {
                        info.Delete(recursive); //сразу пробуем удалить
                    }
                    catch
                    {
                        // Single retry after a one second pause; a second failure throws to the
                        // caller.
                        Thread.Sleep(1000);//не получилось? Подождем 1 сек....
                        info.Delete(recursive); //да было же занято ... :/
                    }
                }
            }
        }
        /// <summary>
        /// Возвращает FileStream на открытый (путь относительный)
        /// </summary> 
        /// <param name="path">Путь к файлу</param>
        /// <param name="existCheck">Проверять факт существования</param>
        /// <param name="fileMode">Способ открытия файла</param>
        private static FileStream GetFileStream(string path, bool existCheck = true, FileMode fileMode = FileMode.Open)
        {
            path = Global.Variables.FileLocation(path);

            // With existCheck false (as FileCopy uses for the target) the mode alone decides
            // whether a missing file is created.
            if (existCheck && (!File.Exists(path)))
            {
                throw new FileNotFoundException(path);
            }
            DateTime gs = DateTime.Now;
            TimeSpan ts = new TimeSpan(0, 0, 30);
            FileStream fs = null;
            while (fs == null)
            {
                try
                {
                    // FileShare.None fails with IOException while anyone else holds the file; that
                    // is the case retried below.
                    fs = File.Open(path, fileMode, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException)
                {
                    // Retries every 100 ms for up to 30 seconds, then rethrows the last
                    // IOException. Other exceptions, such as access denied, are not retried.
                    if (DateTime.Now - gs > ts)
                        throw;
                    Thread.Sleep(100);
                }
            }
            return fs;
        }

        /// <summary>
        /// Удаление и запись в файл 
        /// </summary>
        /// <param name="fs">Поток открытого файла</param>
        /// <param name="text">Список строк</param>
        /// <param name="line">Индекс для удаления</param>
        private static string RemoveAndWrite(FileStream fs, IEnumerable<string> text, int line)
        {
            var list = new List<string>(text);
            list.RemoveAt(line);
            // The rejoin always uses the newline separator, even when the entries came from a
            // split on a custom block separator, so removing a block also changes the separators
            // of the blocks left.
            string newTxt = string.Join("\r\n", list);
            // The stream is cut to zero first so that a shorter text leaves no old bytes at the
            // end.
            fs.SetLength(0);
            fs.Seek(0, SeekOrigin.Begin);
            // Written as UTF-8 without a byte order mark.
            byte[] info = Encoding.UTF8.GetBytes(newTxt);
            fs.Write(info, 0, info.Length);
            return newTxt;
        }

        /// <summary>
        /// Удаление и запись в файл 
        /// </summary>
        /// <param name="fs">Поток открытого файла</param>
        /// <param name="text">Список строк</param>
        /// <param name="lines">Индексы для удаления</param>
        private static string RemoveAndWrite(FileStream fs, IEnumerable<string> text, IEnumerable<int> lines)
        {
            var list = new List<string>(text);
            foreach (int line in lines)
            {
                // A duplicate index removes two different entries, and an index past the shrinking
                // list throws.
                list.RemoveAt(line);
            }
            string newTxt = string.Join("\r\n", list);
            fs.SetLength(0);
            fs.Seek(0, SeekOrigin.Begin);
            byte[] info = Encoding.UTF8.GetBytes(newTxt);
            fs.Write(info, 0, info.Length);
            return newTxt;
        }

        /// <summary>
        /// Получить строку (строки) из файла
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="numberOfLine">Номер(прочерк) строки в файле: {{f:0}} - первая, {{f:-3--5,8}} - -3 5 8-я строки</param> 
        /// <param name="removeLine">Удалить строку/и?</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string FileGetLine(string path, string numberOfLine, bool removeLine = false, bool removeEmptyFile = true)
        {
            string result;

            using (FileStream fs = GetFileStream(path))
            {
                // The whole file is read in one call into a buffer of its length, so files over
                // int.MaxValue bytes cannot be handled.
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                // Only CRLF separates lines; a file with bare LF endings is read as one line.
                string[] a = s.Split(new[] { "\r\n" }, StringSplitOptions.None);
                // Only the first selected index is used, even when the selector names several
                // lines.
                int r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine).First();

                result = a[r];

                // The stream is closed before the delete, since File.Delete would fail on a file
                // that is still held open.
                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeLine)
                {
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    // A file that had a single line ends up empty here and is deleted when
                    // removeEmptyFile is set.
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }

        /// <summary>
        /// Получить строку (строки) из файла
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="numberOfLine">Номер(прочерк) строки в файле: {{f:0}} - первая, {{f:-3--5,8}} - -3 5 8-я строки</param> 
        /// <param name="removeLine">Удалить строку/и?</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string[] FileGetLines(string path, string numberOfLine, bool removeLine = false, bool removeEmptyFile = true)
        {
            string[] result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                string[] a = s.Split(new[] { "\r\n" }, StringSplitOptions.None);
                // Result order follows the selector, not the file order.
                var r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine);

                result = new string[r.Count()];
                int i = 0;
                foreach (int j in r)
                {
                    result[i++] = a[j];
                }
                // Sorted descending so RemoveAndWrite can remove lines without shifting the ones
                // still to remove.
                r = r.OrderByDescending(o => o).ToArray();
                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeLine)
                {
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }
        /// <summary>
        /// Получить строку (строки) из файла по регулярному выражению
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="numberOfLine">Номер(прочерк) строки в файле: {{f:0}} - первая, {{f:-3--5,8}} - -3 5 8-я строки</param> 
        /// <param name="removeLine">Удалить строку/и?</param> 
        /// <param name="regex">Регулярное выражение</param> 
        /// <param name="numberOfMatch">Номер найденного совпадения: {{f:0}} - первое, {{f:-3--5,8}} - -3 5 8-е</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string FileGetLine(string path, string numberOfLine, bool removeLine, string regex, string numberOfMatch, bool removeEmptyFile = true)
        {
            string result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                string[] a = s.Split(new[] { "\r\n" }, StringSplitOptions.None);
                // The line is picked first and the regex then runs on that line only.
                int r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine).First();

                string line = a[r];

                Regex rgx = new Regex(regex);
                MatchCollection mc = rgx.Matches(line);
                // When the line has no match, mc.Count is 0 and the indexing below can throw; the
                // file is not changed in that case because removal comes later.
                int match = Global.ElementsFromCollection.NumbersOfElementCollection(mc.Count, numberOfMatch).First();

                result = mc[match].Value;

                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeLine)
                {
                    // With removeLine set the whole line is removed, not just the matched text.
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }

        /// <summary>
        /// Получить строку(и) из файла по регулярному выражению
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="numberOfLine">Номер(прочерк) строки в файле: {{f:0}} - первая, {{f:-3--5,8}} - -3 5 8-я строки</param> 
        /// <param name="removeLine">Удалить строку/и?</param> 
        /// <param name="regex">Регулярное выражение</param> 
        /// <param name="numberOfMatch">Номер найденного совпадения: {{f:0}} - первое, {{f:-3--5,8}} - -3 5 8-е</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string[] FileGetLines(string path, string numberOfLine, bool removeLine, string regex, string numberOfMatch, bool removeEmptyFile = true)
        {
            string[] result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                string[] a = s.Split(new[] { "\r\n" }, StringSplitOptions.None);
                var r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine);

                string[] strs = new string[r.Count()];
                result = new string[r.Count()];
                int i = 0;
                foreach (int j in r)
                {
                    strs[i++] = a[j];
                }
                for (int i2 = 0; i2 < strs.Length; i2++)
                {
                    string line = strs[i2];
                    // Every selected line must have a match, or the whole call throws before
                    // anything is removed.
                    Regex rgx = new Regex(regex);
                    MatchCollection mc = rgx.Matches(line);
                    int match = Global.ElementsFromCollection.NumbersOfElementCollection(mc.Count, numberOfMatch).First();

                    result[i2] = mc[match].Value;
                }

                // Descending order is required by the multi-index RemoveAndWrite.
                r = r.OrderByDescending(o => o).ToArray();
                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeLine)
                {
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }

        /// <summary>
        /// Получить блок из файла
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="blockSplitter">Разделитель блоков</param> 
        /// <param name="numberOfLine">Номер(прочерк) блока в файле: {{f:0}} - первый, {{f:-3--5,8}} - -3 5 8-й блоки</param> 
        /// <param name="removeBlock">Удалить блок?</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string FileGetBlock(string path, string blockSplitter, string numberOfLine, bool removeBlock = false, bool removeEmptyFile = true)
        {
            string result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                // Split on the literal separator text. An empty separator leaves the whole file as
                // one block.
                string[] a = s.Split(new string[] { blockSplitter }, StringSplitOptions.None);
                int r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine).First();

                result = a[r];

                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeBlock)
                {
                    // The blocks left are rejoined with a newline instead of blockSplitter.
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }

        /// <summary>
        /// Получить блок(и) из файла
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="blockSplitter">Разделитель блоков</param> 
        /// <param name="numberOfLine">Номер(прочерк) блока в файле: {{f:0}} - первый, {{f:-3--5,8}} - -3 5 8-й блоки</param> 
        /// <param name="removeBlock">Удалить блок/и?</param> 
        /// <param name="removeEmptyFile">Удалить пустой файл?</param> 
        public static string[] FileGetBlocks(string path, string blockSplitter, string numberOfLine, bool removeBlock = false, bool removeEmptyFile = true)
        {
            string[] result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                string[] a = s.Split(new string[] { blockSplitter }, StringSplitOptions.None);
                var r = Global.ElementsFromCollection.NumbersOfElementCollection(a.Length, numberOfLine);

                result = new string[r.Count()];
                int i = 0;
                foreach (int j in r)
                {
                    result[i++] = a[j];
                }
                // Descending order is required by the multi-index RemoveAndWrite.
                r = r.OrderByDescending(o => o).ToArray();
                bool fileDel = false;//Чтоб не закрывать поток с той же функцией потом.
                if (removeBlock)
                {
                    string finalTxt = RemoveAndWrite(fs, a, r);
                    if (removeEmptyFile && string.IsNullOrEmpty(finalTxt))
                    {
                        fileDel = true;
                    }
                }
                fs.Close();//Закрываем
                if (fileDel)
                {
                    File.Delete(Global.Variables.FileLocation(path));
                }
            }
            return result;
        }

        /// <summary>
        /// Добавить строку в конец файла (файл будет создан, если не существует)
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        /// <param name="text">Строка для добавления</param>
        /// <param name="appendNewLine">Новый текст вставлять с новой строки, если файл не новый?</param> 
        public static void FileAppendString(string path, string text, bool appendNewLine = true)
        {
            path = Global.Variables.FileLocation(path);
            // Missing parent folders are created before the empty file, so the open below cannot
            // fail on a missing path.
            if (!File.Exists(path))
            {
                FileInfo info = new FileInfo(path);
                if (info.DirectoryName != null && (!Directory.Exists(info.DirectoryName)))
                {
                    Directory.CreateDirectory(info.DirectoryName);
                }
                // Between creating the file and opening it, another process can get in;
                // GetFileStream then waits for it.
                File.Create(path).Dispose();
            }
            using (FileStream fs = GetFileStream(path))
            {
                // The CRLF goes before the new text, and only when the file already has data, so
                // the file never starts with a blank line and never ends with one.
                string s = (appendNewLine && fs.Length > 0) ? string.Format("\r\n{0}", text) : text;
                byte[] data = Encoding.UTF8.GetBytes(s);
                // Seeks to the end by hand because the stream is opened in read and write mode,
                // not Append mode.
                fs.Seek(fs.Length, SeekOrigin.Begin);
                fs.Write(data, 0, data.Length);

                fs.Close();//Закрываем
            }
        }

        /// <summary>
        /// Узнать число строк в файле
        /// </summary> 
        /// <param name="path">Путь к файлу</param> 
        public static string FileCountOfLines(string path)
        {
            string result;

            using (FileStream fs = GetFileStream(path))
            {
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                string s = Encoding.UTF8.GetString(data);
                // Same CRLF split as the readers, so an empty file counts as 1 line and a file
                // ending with CRLF counts one extra empty line.
                string[] a = s.Split(new[] { "\r\n" }, StringSplitOptions.None);

                // Returned as invariant-culture text for use in macro output.
                result = a.Length.ToString(CultureInfo.InvariantCulture);
                fs.Close();

            }
            return result;
        }
        /// <summary>
        /// Скопировать файл
        /// </summary>
        /// <param name="oldPath">Путь к старому файлу</param>
        /// <param name="newPath">Путь к новому файлу</param>
        public static void FileCopy(string oldPath, string newPath)
        {
            // The source stays exclusively locked during the copy, and so does the target, which
            // is opened with FileMode.Create and truncated.
            using (FileStream fileStream = GetFileStream(oldPath))
            {
                byte[] buffer = new byte[fileStream.Length];
                fileStream.Read(buffer, 0, (int)fileStream.Length);
                using (FileStream write = GetFileStream(newPath, false, FileMode.Create))
                {
                    write.Write(buffer, 0, buffer.Length);
                    write.Close();
                }
                fileStream.Close();
            }
        }
    }
}
