using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogLibrary;

namespace CyneRex.LogControl
{
    /// <summary>
    /// Строка таблицы лога: поля записи InternalError под именами колонок.
    /// </summary>
    public class TableRows
    {
        public TableRows(InternalErrorStruct error)
        {
            AssosciatedObject = error;
        }

        public InternalErrorStruct AssosciatedObject { get; }

        public long Id => AssosciatedObject.Id;

        /// <summary>
        /// Тип записи числом: 0 - ошибка, 1 - сообщение, 2 - предупреждение.
        /// </summary>
        public int ClnType => (int)AssosciatedObject.TypeOfError;

        /// <summary>
        /// Время записи: только время или с датой.
        /// </summary>
        public string ClnTime => IsUseShortTimeString ? AssosciatedObject.ErrorTimeAsShortString : AssosciatedObject.ErrorTimeAsString;

        public string ClnWay => AssosciatedObject.ErrorWay;

        public string ClnMessage => AssosciatedObject.ErrorMessage;

        /// <summary>
        /// Путь и сообщение одной строкой, для короткого лога.
        /// </summary>
        public string ClnMessageNew { get; set; }

        public LogColor ClnBackColorType => AssosciatedObject.BackColorType;

        public bool IsUseShortTimeString { get; set; }
    }
}
