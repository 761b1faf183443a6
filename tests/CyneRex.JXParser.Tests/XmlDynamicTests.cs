using System;
using CyneRex.JXParser;
using CyneRex.JXParser.Helpers;
using Xunit;

public class XmlDynamicTests
{
    private const string Text = "<r><b id=\"1\">one</b><b id=\"2\">two</b><c><d>3</d></c></r>";

    [Fact]
    public void ParseAnswersDynamicAndPathLookupsSetsAndGivesTextBack()
    {
        dynamic x = XmlDynamic.Parse(Text);
        Assert.Equal(2, (int)x.r.b.Count);
        Assert.Equal("2", (string)x.r.b[1]["id"]);
        Assert.Equal("2", MacrosHelper.ExecuteXml(x, ".r.b[1][\"id\"]"));
        Assert.Equal("one", MacrosHelper.ExecuteXml(x, ".r.b[0]"));
        Assert.Equal("3", MacrosHelper.ExecuteXmlToObject(x, ".r.c.d"));
        Assert.IsType<XmlDynamic>(MacrosHelper.ExecuteXmlToObject2(x, ".r.c.d"));

        x.r.c.d = 4;
        x.r.b["id"] = "9";
        x.r.e = "new";
        Assert.Equal("<r>\n  <b id=\"9\">one</b>\n  <b id=\"2\">two</b>\n  <c>\n    <d>4</d>\n  </c>\n  <e>new</e>\n</r>", XmlDynamic.Beautify(x.ToString()).Replace("\r", ""));
    }

    [Fact]
    public void XPathSelectsAndBadInputFails()
    {
        XmlDynamic b = XmlDynamic.Parse(Text, "//b[@id='2']");
        Assert.Equal("two", MacrosHelper.ExecuteXmlToObject(b, ""));
        Assert.Null(XmlDynamic.Parse(Text, "//b[["));
        Assert.IsType<System.Xml.XmlException>(Assert.Throws<Exception>(() => XmlDynamic.Parse("<r>")).InnerException);
        Assert.Throws<ArgumentException>(() => MacrosHelper.ExecuteXml(XmlDynamic.Parse(Text), ".r.b[0][\"none\"]"));
    }

    [Fact]
    public void GetAllValueFlattensAttributesRepeatsAndText()
    {
        MacrosHelper.GetAllValueEmpty = true;
        var all = MacrosHelper.GetAllValue(XmlDynamic.Parse(Text), false);
        Assert.Equal("1", all["r.b[0][\"id\"]"]);
        Assert.Equal("two", all["r.b[1]"]);
        Assert.Equal("3", all["r.c.d"]);
        Assert.Empty(MacrosHelper.GetAllValue(XmlDynamic.Parse(Text), true));
    }
}
