using System.Net;
using System.Collections.Generic;


namespace CommonTypes
{
    public class CheckingProcessorState
    {
        #region Вложенные типы

        /// <summary>
        /// The numbers are set explicitly, so renumbering would change the stored or sent values.
        /// </summary>
        public enum WorkStateEnum { Wait = 0, Error = 1, Ready = 2 } //Wait - ожидание, Error - неработоспособен, Ready - готов к работе

        #endregion


        #region Свойства

        /// <summary> Состояние CheckingProcessor'а </summary>
        public WorkStateEnum WorkState { get; set; }

        /// <summary> IP-адреса сервера! (устарело, так как надо предоставить список прокси-серверов через которые был сделан запрос) </summary>
        public List<IPAddress> HostIPs { get; set; }

        public string CurrentScriptAddressHttp { get; set; }
        public string CurrentScriptAddressHttps { get; set; }

        #endregion


        #region Методы

        /// <summary> Получить копию объекта </summary>
        public CheckingProcessorState Clone()
        {
            lock (this)
            {
                List<IPAddress> HostIPsClone = this.HostIPs == null ? null : new List<IPAddress>();
                // Each address is rebuilt from its bytes so the clone does not share IPAddress
                // objects. If HostIPs is null, the clone's list is null too.
                if (this.HostIPs != null)
                    foreach (IPAddress ip in this.HostIPs)
                        HostIPsClone.Add(new IPAddress(ip.GetAddressBytes()));

                return new CheckingProcessorState() { WorkState = this.WorkState, CurrentScriptAddressHttp = this.CurrentScriptAddressHttp, CurrentScriptAddressHttps = this.CurrentScriptAddressHttps, HostIPs = HostIPsClone };
            }
        }

        #endregion
    }
}
