using System;
using System.Collections.Generic;
using NLog;


namespace CommonTypes
{
    public class CheckingProcessorSettings
    {
        #region Поля

        /// <summary>
        /// Used only to log failures that happen while copying the script addresses.
        /// </summary>
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        #endregion


        #region Свойства

        /// <summary> MD5 статического файла </summary>
        public string StaticFileMd5Hash { get; set; }

        /// <summary> Статический файл для проверки скорости </summary>
        public byte[] StaticFile { get; set; }

        /// <summary> User agent для проверки </summary>
        public string UserAgent { get; set; }

        /// <summary> CheckingProcessor адреса </summary>
        public List<ScriptAddress> ScriptAddressList { get { return _scriptAddressList; } }  //У каждого CheckingProcessor'а может быть свой script-адрес

        /// <summary> Регулярное выражение для IP-адреса </summary>
        private string _regExpForIp = @"((25[0-5])|(2[0-4]\d)|(1\d{2})|\d{2}|\d)\.(0*((25[0-5])|(2[0-4]\d)|(1\d{2})|\d{2}|\d))\.(0*((25[0-5])|(2[0-4]\d)|(1\d{2})|\d{2}|\d))\.(0*((25[0-5])|(2[0-4]\d)|(1\d{2})|\d{2}|\d))";
        public string RegExpForIp
        {
            get { return _regExpForIp; }
            set { _regExpForIp = value; }
        }

        /// <summary> Кол-во потоков обработки задач </summary>
        public int ThreadCount { get; set; }  //У каждого CheckingProcessor'а своя синхронизация по потокам //ThreadCount-->только по очереди на получение

        /// <summary> Режим простой проверки(влияет на разрядность IP-адреса при оработкеentry_ip.txt) </summary>
        public bool SimpleCheckMode { get; set; }


        /// <summary> Количество задач (прокси) использованных для одного процесса для проверки </summary>
        public int MaxCheckProcCount { get; set; }

        /// <summary> Таймаут ослабления запросов веб-сервера при проверке HTTP </summary>
        public int RelaxTimeout { get; set; }

        #endregion


        #region Методы

        /// <summary> Получить копию объекта </summary>
        public CheckingProcessorSettings Clone()
        {
            // The lock covers the whole copy, so no other code that locks on this same instance
            // can change it midway.
            lock (this)
            {
                CheckingProcessorSettings res =
                    new CheckingProcessorSettings()
                    {
                        ThreadCount = this.ThreadCount,
                        RegExpForIp = (string)this.RegExpForIp.Clone(),
                        StaticFileMd5Hash = this.StaticFileMd5Hash,
                        StaticFile = this.StaticFile,
                        UserAgent = this.UserAgent,
                        MaxCheckProcCount = this.MaxCheckProcCount,
                        SimpleCheckMode = this.SimpleCheckMode,
                        RelaxTimeout = this.RelaxTimeout
                    };

                try
                {
                    // A null address string is copied as null. Any other error is logged, and the copy
                    // returns with the addresses made up to that point.
                    foreach (ScriptAddress add in this.ScriptAddressList)
                        res.ScriptAddressList.Add(new ScriptAddress()
                            {
                                HttpAddress = add.HttpAddress == null ? null : (string)add.HttpAddress.Clone(),
                                HttpsAddress = add.HttpsAddress == null ? null : (string)add.HttpsAddress.Clone()
                            });
                }
                catch (Exception ex) { _log.Debug(CommonTypes.Properties.CommonTypesStringResources.ошибка_в_checkingprocessorsetting, ex.Message, ex.StackTrace); }
                return res;
            }
        }

        public static bool operator ==(CheckingProcessorSettings settings1, CheckingProcessorSettings settings2)
        {
            if ((object)settings1 == null && (object)settings2 == null)
                return true;

            if ((object)settings1 == null || (object)settings2 == null)
                return false;

            // The addresses are compared by position, so the same set in a different order counts
            // as unequal.
            if (settings1.ScriptAddressList.Count != settings2.ScriptAddressList.Count)
                return false;

            bool res = true;
            for (int i = 0; i < settings1.ScriptAddressList.Count; i++)
                if (settings1.ScriptAddressList[i].HttpAddress != settings2.ScriptAddressList[i].HttpAddress
                    || settings1.ScriptAddressList[i].HttpsAddress != settings2.ScriptAddressList[i].HttpsAddress)
                        res = false;

            // StaticFile and StaticFileMd5Hash are not part of equality.
            return settings1.ThreadCount == settings2.ThreadCount
                && res
                && settings1.RegExpForIp == settings2.RegExpForIp
                && settings1.SimpleCheckMode == settings2.SimpleCheckMode
                && settings1.UserAgent == settings2.UserAgent
                && settings1.MaxCheckProcCount == settings2.MaxCheckProcCount
                && settings1.RelaxTimeout == settings2.RelaxTimeout;
        }

        public static bool operator !=(CheckingProcessorSettings settings1, CheckingProcessorSettings settings2)
        {
            return !(settings1 == settings2);
        }

        #endregion


        #region Формат CheckingProcessor-адреса

        //CheckingProcessor-адреса - это URI адреса, перемешивающие HTTP адрес(протоколом HTTP/1.1)
        public struct ScriptAddress
        {
            /// <summary> HTTP CheckingProcessor-адрес </summary>
            public string HttpAddress { get; set; }

            /// <summary> HTTP через SSL CheckingProcessor-адрес </summary>
            public string HttpsAddress { get; set; }
        }

        private readonly List<ScriptAddress> _scriptAddressList = new List<ScriptAddress>();

        #endregion

    }
}
