using System;
using System.Collections.Generic;
using System.IO;
using BaiduTranslateApi;
using CyneRex.TranslateBaidu;

// Starts the stand-in translate API on 127.0.0.1 with the key "appid:secret" given first,
// points BaiduTranslate.dll.config at it, saves the key through the configurator and
// translates the text (one line per argument) from the second language to the third.
internal static class Program
{
    private static void Main(string[] args)
    {
        var key = args[0].Split(':');
        using (var server = new TranslateServer(new Dictionary<string, string> { { key[0], key[1] } }))
        {
            File.WriteAllText(typeof(BaiduTranslate).Assembly.Location + ".config",
                $"<configuration><appSettings><add key=\"server\" value=\"{server.Url}\"/><add key=\"key\" value=\"\"/></appSettings></configuration>");
            var configurator = new BaiduTranslateConfigurator();
            configurator.SecretKey = args[0];
            Console.WriteLine("{0}: {1}", configurator.ServiceName, configurator.Server);

            var translate = new BaiduTranslate();
            var text = string.Join(Environment.NewLine, args, 3, args.Length - 3);
            var result = translate.Translate(text, args[1], args[2]);
            if (translate.IsError)
            {
                Console.WriteLine("error {0}: {1}", translate.ErrorCode, translate.ErrorMessage);
            }
            else
            {
                Console.WriteLine(result);
            }
        }
    }
}
