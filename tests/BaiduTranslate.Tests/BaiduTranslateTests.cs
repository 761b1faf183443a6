using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BaiduTranslateApi;
using CyneRex.TranslateBaidu;
using Xunit;

namespace BaiduTranslate.Tests
{
    public class BaiduTranslateTests : IDisposable
    {
        private static readonly string ConfigPath = typeof(CyneRex.TranslateBaidu.BaiduTranslate).Assembly.Location + ".config";
        private readonly TranslateServer _server = new TranslateServer(new Dictionary<string, string> { { "app1", "secret1" } });

        public void Dispose()
        {
            _server.Dispose();
            File.Delete(ConfigPath);
        }

        private static CyneRex.TranslateBaidu.BaiduTranslate Client(string server, string key)
        {
            File.WriteAllText(ConfigPath, $"<configuration><appSettings><add key=\"server\" value=\"{server}\"/><add key=\"key\" value=\"{key}\"/></appSettings></configuration>");
            return new CyneRex.TranslateBaidu.BaiduTranslate();
        }

        [Fact]
        public void Translate_MapsLanguagesSignsAndReturnsOneLinePerInputLine()
        {
            var client = Client(_server.Url, "app1:secret1");

            var result = client.Translate("Good morning\r\nGood night", "English", "Traditional Chinese");

            Assert.False(client.IsError, client.ErrorMessage);
            Assert.Equal("[cht] gninrom dooG" + Environment.NewLine + "[cht] thgin dooG", result);
        }

        [Fact]
        public void Translate_ServiceErrors()
        {
            // Built-in keys are refused: a second key is tried, then the failure text is formatted.
            var client = Client(_server.Url, "");
            Assert.Equal("", client.Translate("text", "english", "german"));
            Assert.True(client.IsError);
            Assert.Equal("52003", client.ErrorCode);
            Assert.Equal("Baidu Translate не удалось осуществить перевод!" + Environment.NewLine + "Причина: 52003.", client.ErrorMessage);
            Assert.Equal(2, _server.Requests);

            // The user's own key is not rotated: one request, the service's error text.
            client = Client(_server.Url, "app1:wrong");
            Assert.Equal("", client.Translate("text", "english", "german"));
            Assert.Equal("54001", client.ErrorCode);
            Assert.Equal("Baidu Translate Signature error", client.ErrorMessage);
            Assert.Equal(3, _server.Requests);

            // A key without "appid:secret" form is reported before any request.
            client = Client(_server.Url, "nocolon");
            Assert.Equal("", client.Translate("text", "english", "german"));
            Assert.Equal("54001", client.ErrorCode);
            Assert.Equal(3, _server.Requests);
        }

        [Fact]
        public void Translate_TransportErrors()
        {
            var client = Client(_server.Url.Replace("/api/", "/other/"), "app1:secret1");
            Assert.Equal("", client.Translate("text", "english", "german"));
            Assert.Equal("404 Not Found", client.ErrorCode);

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closed = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/api/trans/vip/translate";
            probe.Stop();
            client = Client(closed, "app1:secret1");
            Assert.Equal("", client.Translate("text", "english", "german"));
            Assert.True(client.IsError);
            Assert.Equal("Невозможно получить ответ с " + closed, client.ErrorMessage);
        }

        [Fact]
        public void Translate_AdditionalParametersOverrideKeyTextAndTarget()
        {
            var client = Client(_server.Url, "");

            Assert.Equal("[de] cba", client.Translate("ignored", "english", "russian", "key=app1:secret1&to=de&q=abc"));
            Assert.False(client.IsError, client.ErrorMessage);

            var ex = Assert.Throws<Exception>(() => client.Translate("text", "english", "german", "to"));
            Assert.Equal("Дополнительные параметры имеют неверный формат! ", ex.Message);
        }

        [Fact]
        public void Configurator_CreatesDefaultConfigAndSavesSecretKey()
        {
            File.Delete(ConfigPath);
            var configurator = new BaiduTranslateConfigurator();
            Assert.Equal("http://api.fanyi.baidu.com/api/trans/vip/translate", configurator.Server);
            Assert.Equal("", configurator.SecretKey);

            configurator.SecretKey = "app1:secret1";

            Assert.Equal("app1:secret1", new BaiduTranslateConfigurator().SecretKey);
            Assert.Equal("http://api.fanyi.baidu.com/api/trans/vip/translate", new BaiduTranslateConfigurator().Server);
        }
    }
}
