/*
 * Supplies the translator's settings and service description: the constructor resolves a
 * Configuration for this assembly from a default XML with a "server" entry and an empty "key"
 * entry, and Server and SecretKey read those appSettings. Setting SecretKey writes the value
 * through ChangeParameter to both the configuration file and the loaded settings. BaiduTranslate
 * creates one of these in its constructor and reads Server and SecretKey once there.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using CyneRex.Configurator;
using CyneRex.InterfacesLibrary.TranslateService;

namespace CyneRex.TranslateBaidu
{
    public class BaiduTranslateConfigurator : IConfigurableTranslateService
    {
        private readonly Configuration _cfgManager;
        public BaiduTranslateConfigurator()
        {
            _cfgManager =
                ConfigResolver.Instance.Resolve(Assembly.GetExecutingAssembly(),
                                                @"<?xml version=""1.0"" encoding=""utf-8"" ?>
<configuration>
  <appSettings>
    <!--handler_api url-->
    <add key=""server"" value=""http://api.fanyi.baidu.com/api/trans/vip/translate""/>
    <!--secret key-->
    <add key=""key"" value=""""/>
  </appSettings>
</configuration>");
        }

        public Image Icon
        {
            get { return BaiduResource.baiduIcon; }
        }

        /// <summary>
        /// Reports key-based authentication; Login and Password throw NotImplementedException on
        /// both get and set.
        /// </summary>
        public InterfacesLibrary.TranslateService.Enums.TranslateServiceAuthType AuthType
        {
            get { return InterfacesLibrary.TranslateService.Enums.TranslateServiceAuthType.AddKey; }
        }

        public string ServiceName
        {
            get
            {
                // When the product locale is "zh", the name carries an added Chinese label.
                return Global.Config.BuildInfo.ProductLocale.ToLower() == "zh" ? "Baidu Translate（推荐服务）" : "Baidu Translate";
            }
        }
        public string Login
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public string Password
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public string SecretKey
        {
            get { return _cfgManager.AppSettings.Settings["key"].Value; }
            set { ChangeParameter("key", value); }
        }

        public string Server
        {
            get { return _cfgManager.AppSettings.Settings["server"].Value; }
        }

        public string TermsOfUseLink
        {
            get { return "http://translate.baidu.com/static/agreement_en.html"; }
        }

        /// <summary>
        /// Does nothing when the configuration file does not exist; otherwise every appSettings add
        /// node whose key attribute matches gets the new value, the file is saved, the appSettings
        /// section is refreshed and the in-memory setting is updated, so SecretKey reads the new
        /// value without reloading.
        /// </summary>
        private void ChangeParameter(string key, string value)
        {
            var cfgFile = new FileInfo(_cfgManager.FilePath);
            if (cfgFile.Exists)
            {
                var xDoc = new XmlDocument();
                xDoc.Load(cfgFile.FullName);
                if (xDoc.DocumentElement != null)
                {
                    var nodes = xDoc.DocumentElement.SelectNodes("appSettings/add");
                    if (nodes != null)
                    {
                        foreach (XmlNode node in nodes)
                        {
                            if (node.Attributes != null && node.Attributes.GetNamedItem("key").Value == key)
                            {
                                node.Attributes.GetNamedItem("value").Value = value;
                            }
                        }
                        xDoc.Save(cfgFile.FullName);
                        ConfigurationManager.RefreshSection("appSettings");
                        var setting = _cfgManager.AppSettings.Settings[key];
                        if (setting != null) setting.Value = value;
                    }
                }
            }
        }
    }
}
