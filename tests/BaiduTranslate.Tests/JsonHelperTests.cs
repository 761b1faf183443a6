using System.Collections.Generic;
using CyneRex.TranslateBaidu;
using Xunit;

namespace BaiduTranslate.Tests
{
    public class JsonHelperTests
    {
        [Fact]
        public void ParseJson_AndGetParamFromDictionary()
        {
            var parsed = JsonHelper.ParseJson("{\"a\":{\"b\":\"c\"},\"n\":1}");
            Assert.Single(parsed);
            Assert.Equal("c", JsonHelper.GetParamFromDictionary(parsed[0], "a", "b"));
            Assert.Null(JsonHelper.GetParamFromDictionary(parsed[0], "a", "x"));
            Assert.Null(JsonHelper.GetParamFromDictionary(parsed[0], "n", "b"));

            var items = JsonHelper.ParseJson("[{\"k\":\"v\"},2,{\"k\":\"w\"}]");
            Assert.Equal(2, items.Length);
            Assert.Equal("w", JsonHelper.GetParamFromDictionary(items[1], "k"));

            Assert.Null(JsonHelper.ParseJson("{not json"));
            Assert.Null(JsonHelper.ParseJson(null));
        }
    }
}
