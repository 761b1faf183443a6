/*
 * An MSBuild logger that collects build warnings and errors as BuildMessage records in a list the
 * caller supplies. Initialize subscribes to the event source. From then on, each WarningRaised or
 * ErrorRaised event appends one record with its code, text, file, line and column. Project start
 * and finish events are received but record nothing.
 */
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Build.Framework;

namespace CyneRex.LogLibrary
{
    /// <summary>
    /// Логер ошибок сборки
    /// </summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class MSBuildLogger : ILogger
    {
        /// <summary>
        /// The caller's list is kept by reference, so the caller reads the results from its own
        /// list. Adds take no lock.
        /// </summary>
        private readonly List<BuildMessage> _messages;

        public LoggerVerbosity Verbosity { get; set; }

        public string Parameters { get; set; }

        public void Initialize(IEventSource eventSource)
        {
            // преобразуем сделанные нами обработчики в делегаты и добавляем в события

            eventSource.ProjectStarted += ProjectStarted;
            eventSource.ProjectFinished += ProjectFinished;
            eventSource.WarningRaised += WarningRaised;
            eventSource.ErrorRaised += ErrorRaised;
        }

        //Конструктор
        public MSBuildLogger(List<BuildMessage> list)
        {
            _messages = list;
        }

        /// <summary>
        /// There is nothing to release here; the handlers stay attached to the event source.
        /// </summary>
        public void Shutdown()
        {
        }

        public void ProjectStarted(object sender, ProjectStartedEventArgs e)
        {
        }

        public void ProjectFinished(object sender, ProjectFinishedEventArgs e)
        {
        }

        public void WarningRaised(object sender, BuildWarningEventArgs e)
        {
            // Records are appended in the order MSBuild raises the events.
            _messages.Add(new BuildMessage(BuildMessageType.Warning, e.Code, e.Message, e.File, e.LineNumber, e.ColumnNumber));
        }

        public void ErrorRaised(object sender, BuildErrorEventArgs e)
        {
            _messages.Add(new BuildMessage(BuildMessageType.Error, e.Code, e.Message, e.File, e.LineNumber, e.ColumnNumber));
        }
    }
}
