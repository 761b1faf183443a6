using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace CommonTypes.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void DiapasonStorageLoadsRangesAndFindsEntries()
        {
            var path = Path.GetTempFileName();
            try
            {
                var storage = new DiapasonStorage();
                storage.list.AddRange(new[] { DiapasonStorage.GetInt("10.0.0.0"), DiapasonStorage.GetInt("10.0.1.0"), DiapasonStorage.GetInt("192.168.0.0"), DiapasonStorage.GetInt("192.168.0.16") });
                using (var stream = File.Create(path))
                    new BinaryFormatter().Serialize(stream, storage);

                var loaded = DiapasonStorage.LoadStorage(path);
                Assert.True(loaded.IsEntry("10.0.0.0"));
                Assert.True(loaded.IsEntry("192.168.0.15"));
                Assert.Equal("[192.168.0.0", loaded.debug_start);
                Assert.Equal("192.168.0.15]", loaded.debug_end);
                Assert.False(loaded.IsEntry("10.0.1.0"));
                Assert.False(loaded.IsEntry("8.8.8.8"));
                Assert.True(loaded.IsEntry(DiapasonStorage.GetInt("10.0.0.200")));

                using (var stream = File.Create(path))
                    new BinaryFormatter().Serialize(stream, new List<string> { "not a storage" });
                Assert.Null(DiapasonStorage.LoadStorage(path));
                Assert.Null(DiapasonStorage.LoadStorage(path + ".missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FileExtensionsMapsMimeTypes()
        {
            Assert.Equal(".html", FileExtensions.Extensions["text"].Find(t => t.Item1 == "html").Item2);
            Assert.Equal(".mov", FileExtensions.Extensions["video"].Find(t => t.Item1 == "quicktime").Item2);
        }

        [Fact]
        public void UriMacrosAreExpanded()
        {
            var uri = new Uri("http://127.0.0.1/a?y={-TimeNow.Dateyyyy-}&d={-TimeNow.DateMM-}&k={-Other-}");
            var now = DateTime.Now;
            Assert.Equal("http://127.0.0.1/a?y=" + now.ToString("yyyy") + "&d=" + now.ToString("MM") + "&k={-Other-}", uri.ExecuteMacroses().OriginalString);
        }

        [Fact]
        public void DateTimeUtilConvertsUnixSeconds()
        {
            Assert.Equal(1577836800UL, DateTimeUtil.ConvertToUint64(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(new DateTime(2020, 1, 1, 0, 1, 0, DateTimeKind.Utc), DateTimeUtil.ConvertToDateTime(1577836860));
        }
    }
}
