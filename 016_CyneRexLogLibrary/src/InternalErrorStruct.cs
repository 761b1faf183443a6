using System;
using System.Reflection;
using System.Threading;
using CyneRex.InterfacesLibrary.Enums.Log;

namespace CyneRex.LogLibrary
{
    /// <summary>
    /// Класс реализует ошибку - структуру ошибки с уникальным Id
    /// </summary>
    [Serializable]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class InternalErrorStruct
    {
        #region Fields
        /// <summary>
        /// Shared across all instances and bumped atomically, so Ids are unique and increasing
        /// within one process.
        /// </summary>
        private static long _globalCounter;

        /// <summary>
        /// Уровень ошибки - критическая
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// Ошибка
            /// </summary>
            Error,
            /// <summary>
            /// Сообщение
            /// </summary>
            Message,
            /// <summary>
            /// Предупреждение
            /// </summary>
            Warning
        }               

        #endregion
        /// <summary>
        /// Уровень ошибки - критическая
        /// </summary>
        public const ErrorType ERROR = ErrorType.Error;
        /// <summary>
        /// Уровень ошибки - средняя
        /// </summary>
        public const ErrorType MESSAGE = ErrorType.Message;
        /// <summary>
        /// Уровень ошибки - низкая
        /// </summary>
        public const ErrorType WARNING = ErrorType.Warning;

        /// <summary>
        /// Получить тип ошибки
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ErrorType GetErrorType(LogType type)
        {
            // Any LogType other than Info, Warning and Error falls back to Message.
            switch (type)
            {
                case LogType.Info:
                    return ErrorType.Message;
                case LogType.Warning:
                    return ErrorType.Warning;

                case LogType.Error:
                    return ErrorType.Error;

                default:
                    return ErrorType.Message;
            }
        }

        #region Инициализация

        /// <summary>
        /// Конструктор
        /// </summary>
        public InternalErrorStruct()
        {
            // Id and ErrorTime are fixed at construction; Id drives equality and sort order.
            Id = Interlocked.Increment(ref _globalCounter);
            ErrorTime = DateTime.Now;
            TypeOfError = ErrorType.Warning;
            AssociatedGuid = Guid.Empty;
        }
        #endregion

        #region Свойства структуры
        public ErrorType TypeOfError { get; set; }
        public DateTime ErrorTime { get; internal set; }
        /// <summary>
        /// Internal expiry moment read by InternalError; it is left at default until
        /// PutErrorInternal sets it, and default counts as already expired.
        /// </summary>
        internal DateTime LiveTime { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorWay { get; set; }

        public Guid ActionId { get; set; }
        public Guid AssociatedGuid { get; set; }

        public string SubprojectPath { get; set; }
        public LogColor BackColorType { get; set; }

        public long Id { get; private set; }
        #endregion

        #region Секция для форматирования информации об ошибке
        /// <summary>
        /// Возвращает класс ошибки в виде строки
        /// </summary>
        public string ClassOfErrorMessage
        {
            get { return TypeOfError.ToString("G"); }
        }

        /// <summary>
        /// Возвращает время сформирования сообщения об ошибке в виде строки
        /// </summary>
        public string ErrorTimeAsString
        {
            // Date and time are separated by three spaces; H is the 24-hour hour without a leading
            // zero.
            get { return ErrorTime.ToString("yyyy-MM-dd   H:mm:ss.fff"); }
        }

        /// <summary>
        /// Возвращает время сформирования сообщения об ошибке в виде строки
        /// </summary>
        public string ErrorTimeAsShortString
        {
            get { return ErrorTime.ToString("HH:mm:ss"); }
        }
        #endregion
        /// <summary>
        /// Two records are equal only when their Ids match, whatever their contents; GetHashCode is
        /// not overridden to match.
        /// </summary>
        private bool Equals(InternalErrorStruct error)
        {
            return Id == error.Id;
        }

        /// <summary>
        /// Переопределение метода Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            var o = obj as InternalErrorStruct;
            if (ReferenceEquals(null, o)) return false;
            return Equals(o);
        }
    }
}
