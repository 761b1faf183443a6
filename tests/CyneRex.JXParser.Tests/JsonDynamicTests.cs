using System;
using CyneRex.JXParser;
using CyneRex.JXParser.Helpers;
using Newtonsoft.Json;
using Xunit;

public class JsonDynamicTests
{
    private const string Text = "{\"a\":{\"b\":[1,2,{\"id\":7}]},\"n\":\"x\"}";

    [Fact]
    public void ParseAnswersDynamicAndPathLookupsSetsAndGivesTextBack()
    {
        dynamic d = JsonDynamic.Parse(Text);
        Assert.Equal(3, (int)d.a.b.Count);
        Assert.Equal(7L, (long)d.a.b[2].id);
        Assert.Equal("7", MacrosHelper.ExecuteJson(d, ".a.b[2].id"));
        Assert.Equal("x", MacrosHelper.ExecuteJson(d, "n"));

        d.n = "y";
        d.a.b[1] = 5;
        Assert.Equal("{\"a\":{\"b\":[1,5,{\"id\":7}]},\"n\":\"y\"}", JsonDynamic.Parse(d.ToString()).ToString().Replace(" ", "").Replace("\r", "").Replace("\n", ""));
        Assert.Contains("\n  \"n\": \"y\"", JsonDynamic.Beautify(d.ToString()).Replace("\r", ""));
    }

    [Fact]
    public void SelectElementsAlwaysGivesAnArrayAndBadInputFails()
    {
        Assert.Equal("Count,[0],[1]", string.Join(",", JsonDynamic.Parse(Text, "$.a.b[0:2]").GetMembersList()));
        Assert.Equal("[]", JsonDynamic.Parse(Text, "$.none").ToString());
        Assert.Null(JsonDynamic.Parse(Text, "$.[["));
        Exception e = Assert.Throws<Exception>(() => JsonDynamic.Parse("{\"a\":"));
        Assert.IsType<JsonReaderException>(e.InnerException);
    }

    [Fact]
    public void ExecuteJsonFallsBackToTheFlatMapAndSetsThroughTheHelpers()
    {
        JsonDynamic d = JsonDynamic.Parse("{\"a.b\":1,\"c\":{\"d\":[true,null]}}");
        Assert.Equal("1", MacrosHelper.ExecuteJson(d, ".a.b"));
        Assert.Equal("null", d.GetAllMembersList()["c.d[1]"]);
        Assert.Throws<ArgumentException>(() => MacrosHelper.ExecuteJson(d, ".c.x"));

        MacrosHelper.SetMember(d, "c", 2);
        Assert.Equal("2", MacrosHelper.ExecuteJson(d, ".c"));
        d.SetMember("c", null);
        Assert.Contains("\"c\": null", d.ToString());
        Assert.Throws<ArgumentException>(() => MacrosHelper.SetIndex("text", 0, 1));
    }
}
