/*
 * A demo shows a fixed series of dialogs, one after another. Each kind appears twice, once with a
 * short text and once with a long message, to show how the layout copes with both lengths.
 */
using System.Windows.Forms;

namespace UserDialogs
{
    public class UserDialogsSamples
    {
        public static void ShowDemo()
        {
            const string message = "Note: As of Chrome 50, the Geolocation API will only work on secure contexts such as HTTPS. If your site is hosted on an non-secure origin (such as HTTP) the requests to get the users location will no longer function.";
            const string title = "Alert";
            const string OkText = "Checkbox";

            // Each ShowDialog blocks until the user closes it, so the dialogs appear strictly in
            // order. None of the results are read.
            Alert one = new Alert("alert", title, OkText, true);
            one.ShowDialog();

            Alert two = new Alert(message, title, OkText, false);
            two.ShowDialog();

            Authenticate three = new Authenticate();
            three.ShowDialog();

            Confirm oneC = new Confirm("Confirm", "Confirm", "", false);
            oneC.ShowDialog();

            Confirm twoC = new Confirm(message, "Confirm", "", false);
            twoC.ShowDialog();

            // Starts with "input text" in the box and a ticked checkbox captioned "check".
            Prompt onic = new Prompt("Prompt", "Enter input text here:", "input text", "check", true);
            onic.ShowDialog();

            Prompt twoic = new Prompt("Prompt", message, "input text", "check", true);
            twoic.ShowDialog();
        }
    }
}
