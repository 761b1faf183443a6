/*
 * Keeps an in-memory record of errors, warnings and messages for the process, grouped by the Guid
 * each record is linked to and limited by age and count. The PutError overloads build an
 * InternalErrorStruct, log it through NLog, cut its text to size and hand it to
 * PutError(InternalErrorStruct). That method stores the record in its group's list and raises
 * ErrorPutted. PutErrors does the same for a batch and raises ErrorArrayPutted once per group.
 * GetErrors copies groups out in creation order. All settings are static and shared, and Init
 * affects only records made after it, since each record's LiveTime is fixed when it is stored.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogLibrary.Properties;
using NLog;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public static class InternalError
    {
        #region fields
        /// <summary>
        /// How long a record stays before ClearOldErrors drops it. The default is two hours, and
        /// Init takes the value in hours.
        /// </summary>
        private static TimeSpan _liveTime = new TimeSpan(0, 2, 0, 0);
        /// <summary>
        /// Per-Guid limit on stored records; when it is reached, the oldest records go first.
        /// </summary>
        private static int _maxCountForGuid = 300;
        /// <summary>
        /// Limit on stored text, in thousands of characters: the default 10 cuts ErrorWay and
        /// ErrorMessage at 10,000.
        /// </summary>
        private static int _messageSize = 10;
        /// <summary>
        /// When true, the NLog output is also cut, at _fileMessageSize thousand characters. When
        /// false, the log gets the full text.
        /// </summary>
        private static bool _useFileMessageSize = false;
        private static int _fileMessageSize = 10;
        /// <summary>
        /// One list per AssociatedGuid, with the oldest record at index 0. The dictionary only
        /// guards the creation of lists; each list is read and changed only under a lock on itself.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, List<InternalErrorStruct>> _queueOfInternalError = new ConcurrentDictionary<Guid, List<InternalErrorStruct>>();
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Formatted once, at type initialization, with Environment.NewLine. The result then serves
        /// as the NLog message template for errorWay, errorMessage and label.
        /// </summary>
        private static string _errorMsgPattern = string.Format(CyneRex_LogLibraryStringResources._2ошибка_в_модуле_0_0_сообщение_1, Environment.NewLine);
        private static string _infoMsgPattern = string.Format(CyneRex_LogLibraryStringResources._2событие_в_модуле_0_0_сообщение_, Environment.NewLine);
        #endregion

        #region Инициализация
        /// <summary>
        /// Задаем макс количество и время жизни ошибок
        /// </summary>
        public static void Init(int maxTime, int maxCount, int messageSize = 10, bool useFileMessageSize = false, int fileMessageSize = 10)
        {
            // TimeSpan(days, hours, ...) means maxTime counts hours: Init(3, 100) keeps records
            // for three hours and at most 100 per Guid. messageSize and fileMessageSize are in
            // thousands of characters.
            _liveTime = new TimeSpan(0, maxTime, 0, 0);
            _maxCountForGuid = maxCount;
            _messageSize = messageSize;
            _useFileMessageSize = useFileMessageSize;
            _fileMessageSize = fileMessageSize;
        }
        #endregion
        /// <summary>
        /// Добавление ошибки внутри класса InternalException - в случае если не была
        /// определена родительская надмножина событий(проект)
        /// </summary>
        /// <param name="errorClass"></param>
        /// <param name="errorWay"></param>
        /// <param name="errorMessage"></param>
        /// <param name="label"></param>
        /// <param name="color"></param>
        public static void PutError(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage, string label = "", LogColor color = 0)
        {
            // Records without a Guid all share the Guid.Empty list and its limit.
            PutError(errorClass, errorWay, errorMessage, Guid.Empty, label, color);
        }
        /// <summary>
        /// Добавление ошибки внутри класса InternalException - в случае если не был 
        /// определен родитель
        /// </summary>
        /// <param name="errorClass"></param>
        /// <param name="errorWay"></param>
        /// <param name="errorMessage"></param>
        /// <param name="errorGuid"></param>
        /// <param name="label"></param>
        public static void PutError(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage, Guid errorGuid, string label)
        {
            // This overload takes no action Id, subproject path or color; those become Guid.Empty,
            // an empty string and LogColor 0.
            PutErrorInternal(errorClass, errorWay, errorMessage, Guid.Empty, errorGuid, String.Empty, label, 0);
        }
        /// <summary>
        /// Добавление ошибки по типу и уникальному идентификатору
        /// </summary>
        public static void PutError(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage,
                                    Guid errorGuid, string label, LogColor backColorType)
        {
            PutErrorInternal(errorClass, errorWay, errorMessage, Guid.Empty, errorGuid, String.Empty, label, backColorType);
        }
        public static void PutError(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage,
            Guid actionId, Guid errorGuid, string label, LogColor backColorType)
        {
            PutErrorInternal(errorClass, errorWay, errorMessage, actionId, errorGuid, String.Empty, label, backColorType);
        }
        public static void PutError(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage,
            Guid actionId, Guid errorGuid, string subprojectPath, string label, LogColor backColorType)
        {
            PutErrorInternal(errorClass, errorWay, errorMessage, actionId, errorGuid, subprojectPath, label, backColorType);
        }
        private static void PutErrorInternal(InternalErrorStruct.ErrorType errorClass, string errorWay, string errorMessage,
                                    Guid actionId, Guid errorGuid, string subprojectPath, string label, LogColor backColorType)
        {
            // Error records go to NLog at Warn level, while Message and Warning records go at
            // Info. The && short-circuits, so without _useFileMessageSize the lengths are not read
            // here.
            if (errorClass == InternalErrorStruct.ErrorType.Error)
                _log.Warn(_errorMsgPattern,
                           _useFileMessageSize && errorWay.Length > _fileMessageSize * 1000 ? errorWay.Substring(0, _fileMessageSize * 1000) : errorWay,
                           _useFileMessageSize && errorMessage.Length > _fileMessageSize * 1000 ? errorMessage.Substring(0, _fileMessageSize * 1000) : errorMessage,
                           label);
            else
                _log.Info(_infoMsgPattern,
                           _useFileMessageSize && errorWay.Length > _fileMessageSize * 1000 ? errorWay.Substring(0, _fileMessageSize * 1000) : errorWay,
                           _useFileMessageSize && errorMessage.Length > _fileMessageSize * 1000 ? errorMessage.Substring(0, _fileMessageSize * 1000) : errorMessage,
                           label);
            // errorWay and errorMessage must not be null, because their Length is read here.
            // Example: with _messageSize 10, a 12,000-character message keeps its first 10,000
            // characters, while the log line above may keep more or all of it.
            var error = new InternalErrorStruct
            {
                ErrorWay = errorWay.Length > _messageSize * 1000 ? errorWay.Substring(0, _messageSize * 1000) : errorWay,
                ErrorMessage = errorMessage.Length > _messageSize * 1000 ? errorMessage.Substring(0, _messageSize * 1000) : errorMessage,
                TypeOfError = errorClass,
                ActionId = actionId,
                AssociatedGuid = errorGuid,
                SubprojectPath = subprojectPath,
                BackColorType = backColorType
            };
            // ErrorTime is set to DateTime.Now in the record's constructor, so with the default
            // two hours a record made at 10:00 expires at 12:00.
            error.LiveTime = error.ErrorTime.Add(_liveTime);
            if (String.IsNullOrEmpty(label) && GetLabelByGuid != null && errorGuid != Guid.Empty)
                try
                {
                    label = GetLabelByGuid(errorGuid);
                }
                catch
                {
                    // ignored
                }
            // Storing the record and raising ErrorPutted come after logging, so the log line is
            // written even if an event handler throws.
            PutError(error);
        }
        /// <summary>
        /// Event handler для добавления события ошибки(Error,Warning,Messages)
        /// </summary>
        public static event Action<InternalErrorStruct> ErrorPutted;

        /// <summary>
        /// Handlers run synchronously on the caller's thread, and an exception from one of them
        /// propagates back to the PutError caller.
        /// </summary>
        private static void OnErrorPutted(InternalErrorStruct error)
        {
            if (ErrorPutted != null) ErrorPutted(error);
        }
        /// <summary>
        /// Event handler для добавления множества событий (Error,Warning,Messages)
        /// </summary>
        public static event Action<InternalErrorStruct[]> ErrorArrayPutted;

        private static void OnErrorArrayPutted(InternalErrorStruct[] errors)
        {
            if (ErrorArrayPutted != null) ErrorArrayPutted(errors);
        } 

        /// <summary>
        /// Делегат для получения названия события по Id
        /// </summary>
        public static Func<Guid, string> GetLabelByGuid { get; set; }

        /// <summary>
        /// Добавление ошибки к списку ошибок
        /// </summary>
        /// <param name="error"></param>
        public static void PutError(InternalErrorStruct error)
        {
            // Each Guid's list is created on first use, with room for the limit plus ten, so it
            // rarely has to grow.
            var queue = _queueOfInternalError.GetOrAdd(error.AssociatedGuid, guid => new List<InternalErrorStruct>(_maxCountForGuid + 10));
            lock (queue)
            {
                // Expired records are dropped first, so they do not count against the limit.
                ClearOldErrors(queue);
                // Removing one record before adding keeps the list at most _maxCountForGuid long.
                // With the limit at 300 and 300 stored, the oldest goes and the count stays at
                // 300.
                if (queue.Count >= _maxCountForGuid)
                {
                    queue.RemoveAt(0);
                }
                queue.Add(error);
            }
            // The event is raised after the lock is released, so handlers do not run while the
            // list is locked.
            OnErrorPutted(error);
        }

        /// <summary>
        /// Добавление множества ошибок к списку ошибок
        /// </summary>
        /// <param name="errors"></param>
        public static void PutErrors(InternalErrorStruct[] errors)
        {
            // Null or empty input does nothing and raises no event.
            if (errors == null || errors.Length == 0)
                return;
            // Grouping first means each Guid's list is locked once per call rather than once per
            // record.
            var dict = GetSortedErrors(errors);
            foreach (var keyValuePair in dict)
            {
                var queue = _queueOfInternalError.GetOrAdd(keyValuePair.Key, guid => new List<InternalErrorStruct>(_maxCountForGuid + 10));
                lock (queue)
                {
                    ClearOldErrors(queue);
                    queue.AddRange(keyValuePair.Value);
                    // Trimming stops one below the limit. With the limit at 300, adding 5 records
                    // to 298 gives 303, and the loop then removes the oldest until 299 remain.
                    while (queue.Count >= _maxCountForGuid)
                        queue.RemoveAt(0);
                }
                // The event receives every record of the group, including any just trimmed away;
                // ToArray gives handlers their own array.
                OnErrorArrayPutted(keyValuePair.Value.ToArray());
            }
        }

        /// <summary>
        /// Groups records by AssociatedGuid without sorting; within a group, records keep the order
        /// they had in the input array.
        /// </summary>
        private static Dictionary<Guid, List<InternalErrorStruct>> GetSortedErrors(InternalErrorStruct[] errors)
        {
            var dict = new Dictionary<Guid, List<InternalErrorStruct>>();
            foreach (var internalErrorStruct in errors)
            {
                if (dict.ContainsKey(internalErrorStruct.AssociatedGuid))
                    dict[internalErrorStruct.AssociatedGuid].Add(internalErrorStruct);
                else
                    dict[internalErrorStruct.AssociatedGuid] = new List<InternalErrorStruct> {internalErrorStruct};
            }
            return dict;
        }

        /// <summary>
        /// Получение листа ошибок
        /// </summary>
        /// <param name="guidsList"></param>
        /// <returns></returns>
        public static List<InternalErrorStruct> GetErrors(IEnumerable<Guid> guidsList)
        {
            // Unknown Guids are skipped, and a Guid listed twice copies its records twice. A null
            // sequence throws.
            var returned = new List<InternalErrorStruct>();
            foreach (var guid in guidsList)
            {
                List<InternalErrorStruct> queue;
                if (!_queueOfInternalError.TryGetValue(guid, out queue)) continue;
                // Copying under the list's lock gives a consistent snapshot of each list while
                // other threads add or trim.
                lock (queue)
                {
                    returned.AddRange(queue);
                }
            }
            // Sorting by Id puts records from all lists into creation order, because Id comes from
            // a global counter that only increases.
            var comparer = new InternalErrorStructComparer();
            returned.Sort(comparer);
            return returned;
        }

        /// <summary>
        /// Получение списка ошибок
        /// </summary>
        /// <returns></returns>
        public static List<InternalErrorStruct> GetErrors()
        {
            var returned = new List<InternalErrorStruct>();
            // Keys is a snapshot, so a list removed after the snapshot was taken fails TryGetValue
            // and is skipped.
            foreach (var guid in _queueOfInternalError.Keys)
            {
                List<InternalErrorStruct> queue;
                if (!_queueOfInternalError.TryGetValue(guid, out queue)) continue;
                lock (queue)
                {
                    returned.AddRange(queue);
                }
            }
            var comparer = new InternalErrorStructComparer();
            returned.Sort(comparer);
            return returned;
        }

        /// <summary>
        /// Удаление устаревших ошибок
        /// </summary>
        /// <param name="list"></param>
        private static void ClearOldErrors(List<InternalErrorStruct> list)
        {
            // Only the front is checked, and removal stops at the first unexpired record, so the
            // list is treated as ordered by LiveTime. Exceptions are swallowed, leaving the list
            // as far as the removal got.
            try
            {
                var now = DateTime.Now;
                while (list.Count > 0)
                    if (list[0].LiveTime < now)
                        list.RemoveAt(0);
                    else
                        break;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Удаление определённых по Guid ошибок
        /// </summary>
        /// <param name="guids"></param>
        /// <returns>Удаляет те ошибки, которые относятся к Guid задачи (булемскому выражению внутри задачи)</returns>
        public static void ClearSpecialErrors(IEnumerable<long> guids)
        {
            // Despite the parameter name, the values are record Ids (InternalErrorStruct.Id), not
            // Guids. Matching records are removed from every list.
            foreach (var guid in _queueOfInternalError.Keys)
            {
                // GetOrAdd returns the existing list here; it puts an empty list back only if a
                // key vanished after Keys was read.
                var queue = _queueOfInternalError.GetOrAdd(guid, g => new List<InternalErrorStruct>(_maxCountForGuid + 10));
                lock (queue)
                {
                    // guids is enumerated again for each stored record, so a lazily computed
                    // sequence is evaluated many times. ToList copies the matches before the list
                    // is changed.
                    var forRemove = queue.Where(q => guids.Contains(q.Id)).ToList();
                    if (forRemove.Any())
                        foreach (var f in forRemove)
                            queue.Remove(f);
                }
            }
        }

        /// <summary>
        /// Очищение списка ошибок с последующим удалением списков
        /// </summary>
        public static void ClearAllErrors()
        {
            // Drops every list at once; records stored afterwards start new lists.
            _queueOfInternalError.Clear();
        }
    }
}
