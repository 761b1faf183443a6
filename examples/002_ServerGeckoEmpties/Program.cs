using System;
using IServer.Browser;
using ServerGecko.Empties;

namespace EmptiesExample
{
    internal static class Program
    {
        // EmptiesExample <tab name> <xpath>: asks the empty instance, document and element what a
        // browser would answer, and prints what they say.
        private static void Main(string[] args)
        {
            var instance = new EmptyInstance();
            ITab tab = instance.OpenTab(args[0]);
            Console.WriteLine("OpenTab({0}): {1}, same as GetTab: {2}, same as ActiveTab: {3}", args[0], tab.GetType().Name, tab == instance.GetTab(args[0]), tab == instance.ActiveTab);
            int hours, minutes;
            instance.GetTimezone(out hours, out minutes);
            Console.WriteLine("Time zone: {0:+0;-0;0}:{1:00}", hours, Math.Abs(minutes));
            Console.WriteLine("ClearCookie: {0}, SaveCookie: {1}, GetProxy: '{2}'", instance.ClearCookie(1), instance.SaveCookie() == null ? "null" : "bytes", instance.GetProxy());

            var document = new EmptyDocument();
            IHtmlElement element = document.FindElementByXPath(args[1], 0);
            Console.WriteLine("FindElementByXPath({0}): {1} {2}, same on the next call: {3}", args[1], element.GetType().Name, ((EmptyElement)element).Id, element == document.FindElementByXPath(args[1], 0));
            Console.WriteLine("FindElementsByXPath: {0} elements, page text: '{1}'", document.FindElementsByXPath(args[1]).Length, document.GetPageText(true));

            var child = (EmptyElement)((EmptyElement)element).FindChildByXPath(args[1], 0);
            Console.WriteLine("FindChildByXPath: a new element {0}, value: '{1}', attribute: '{2}'", child.Id, child.GetValue(), child.GetAttribute("href"));
        }
    }
}
