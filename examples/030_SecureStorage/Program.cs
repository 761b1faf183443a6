using System;
using System.IO;
using BotStore;
using CyneRex.ProjectPublications;
using CyneRex.ProjectPublications.BotStoreServiceReference;
using Microsoft.Win32;

// Stores the account "login:password" given first where BotLoader reads it (HKCU\Software\CyneRex\pro),
// starts the bot store stand-in for that account at the client's configured address, then creates
// the bot named second, uploads the file given third as its content and lists the bots; the account
// is removed from the registry at the end.
internal static class Program
{
    private static void Main(string[] args)
    {
        var account = args[0].Split(':');
        using (var key = Registry.CurrentUser.CreateSubKey(@"Software\CyneRex\pro"))
        {
            key.SetValue("Login", account[0]);
            key.SetValue("Password", account[1]);
        }
        var address = new BotStoreSoapClient().Endpoint.Address.Uri;
        using (new BotStoreService(address, account[0], account[1]))
        {
            var comment = args.Length > 3 ? args[3] : string.Empty;
            var botId = BotLoader.Instance.CreateBotAsync(args[1], Path.GetFileName(args[2]), comment).Result;
            Console.WriteLine("created bot {0}", botId);
            Console.WriteLine("uploaded: {0}", BotLoader.Instance.UploadBotContentAsync(int.Parse(botId), File.ReadAllText(args[2]), comment).Result);
            foreach (var bot in BotLoader.Instance.GetBotsAsync().Result)
            {
                Console.WriteLine("{0} {1} {2}", bot.BotId, bot.BotName, bot.BotContentLink);
            }
        }
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\CyneRex\pro");
    }
}
