using System;
using System.Drawing;
using IServer.Browser;
using Xunit;

namespace ServerGecko.Empties.Tests
{
    public class EmptiesTests
    {
        [Fact]
        public void EmptyObjectsAnswerWithEmptyValuesSharedElementsAndTabs()
        {
            var instance = new EmptyInstance();
            ITab tab = instance.OpenTab("first");
            Assert.IsType<EmptyTab>(tab);
            Assert.Same(tab, instance.GetTab("second"));
            Assert.Same(tab, instance.GetTabById(7));
            Assert.IsType<EmptyTab>(instance.ActiveTab);
            Assert.NotSame(tab, instance.ActiveTab);
            Assert.Same(instance.FindElementByIntelliSearch("form", "login", false, false), instance.FindElementByIntelliSearch("f", "c", true, true));
            int hours, minutes;
            instance.GetTimezone(out hours, out minutes);
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            Assert.Equal(offset.Hours + ":" + offset.Minutes, hours + ":" + minutes);
            Assert.True(instance.ClearCookie(1));
            Assert.True(instance.SetProjectId(null));
            Assert.Null(instance.SaveCookie());
            Assert.Equal(string.Empty, instance.GetCookie("example.com", true));
            Assert.Equal(-1, instance.GetScreenPreference("width"));
            Assert.Empty(instance.GetTraffic(null, null, null, null));
            Assert.Null(instance.TrafficStatistic);

            var document = new EmptyDocument();
            Assert.IsType<EmptyElement>(document.FindElementById("a"));
            Assert.Same(document.FindElementById("a"), document.QuerySelector("div", 3));
            Assert.Empty(document.FindElementsByXPath("//a"));
            Assert.Equal(-1, document.GetElementsByCssSelector("a", "href", true, 0).Item3);
            Assert.Equal(string.Empty, document.GetPageText(true));
            Assert.Null(document.URL);

            var element = new EmptyElement();
            Assert.NotEqual(element.Id, new EmptyElement().Id);
            Assert.NotSame(element.FindChildByXPath("//b", 0), element.FindChildByXPath("//b", 0));
            Assert.Empty(element.FindChildrenByTags("b"));
            Assert.Empty(element.DrawToBitmap(true));
            Assert.Equal(string.Empty, element.GetAttribute("id"));
            Assert.True(element.IsNull);
            Assert.False(element.IsSame(element));
            Assert.Equal(Rectangle.Empty, element.RectangleInTabBound);
        }
    }
}
