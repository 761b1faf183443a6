using System;
using System.Collections.Generic;
using System.Linq;
using CyneRex.Macros;
using Xunit;

public class SpintaxerTests
{
    private static string Outcomes(string text, bool extended)
    {
        Spintaxer spintaxer = new Spintaxer();
        var seen = new SortedSet<string>(StringComparer.Ordinal);
        for (int i = 0; i < 300; i++)
            seen.Add(spintaxer.SpinString(text, extended));
        return string.Join(",", seen);
    }

    [Fact]
    public void SimpleSpintaxExpandsNestedGroupsInsideText()
    {
        Assert.Equal("<a>,<bc>,<bd>", Outcomes("<{a|b{c|d}}>", false));
        Assert.Equal("x [a|b]", Outcomes("x [a|b]", false));
    }

    [Fact]
    public void ExtendedSpintaxPermutesJoinsAndEscapes()
    {
        Assert.Equal("<a>,<bc>,<bd>", Outcomes("<{a|b{c|d}}>", true));
        Assert.Equal("a, b,b, a", Outcomes("[+, +a|b]", true));
        Assert.Equal("abc,acb,bac,bca,cab,cba", Outcomes("[a|b|c]", true));
        Assert.Equal("{a|b} [c]", Outcomes("\\{a\\|b\\} \\[c\\]", true));
        Assert.Equal("a|b,c", Outcomes("{a\\|b|c}", true));
        Assert.Equal("a|b-c,c-a|b", Outcomes("[+-+a\\|b|c]", true));
    }

    [Fact]
    public void UnclosedExtendedGroupThrows()
    {
        Exception e = Assert.Throws<Exception>(() => new Spintaxer().SpinString("a {b|[c", true));
        Assert.EndsWith("[", e.Message);
    }
}
