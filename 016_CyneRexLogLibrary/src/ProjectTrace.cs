/*
 * Writes per-task execution trace lines to one text file per project and thread, but only while
 * tracing is switched on for that task. The static AddTaskId and DeleteTaskId switch tracing on
 * and off: they keep the Guid in a shared list and notify every live instance through a private
 * static event. Each instance reads the list when it is constructed and then follows the event.
 * Dispose must be called to unsubscribe, because the static event otherwise keeps the instance
 * reachable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using NLog;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ProjectTrace : IDisposable
    {
        private string _path;
        private string _dir;

        /// <summary>
        /// Guids with tracing switched on. The list is shared by all instances and read by each
        /// constructor, and access to it takes no lock.
        /// </summary>
        private static readonly List<Guid> _tasksList = new List<Guid>();
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public ProjectTrace(Guid taskId, int threadId, string projectName)
        {
            // _taskId is set before the handler is subscribed, because the handler compares events
            // against it.
            _taskId = taskId;
            CreateRule(taskId, threadId, projectName);
            TraceStateChanged += OnTraceStateChanged;
            _isTrace = _tasksList.Contains(taskId);
        }

        private readonly object _syncFileWrite = new object();        
        private readonly Guid _taskId;
        private bool _isTrace;

        private void OnTraceStateChanged(object sender, TraceStateEvent traceStateEvent)
        {
            // Events for other tasks are ignored.
            if (_taskId != traceStateEvent.TaskId) return;
            // The start marker is written only when tracing switches from off to on; a repeated
            // switch-on writes nothing new.
            if (_isTrace != traceStateEvent.IsStarted && traceStateEvent.IsStarted) TraceStart();
            _isTrace = traceStateEvent.IsStarted;
        }

        private class TraceStateEvent : EventArgs
        {
            public TraceStateEvent(bool isStarted, Guid id)
            {
                IsStarted = isStarted;
                TaskId = id;
            }

            public bool IsStarted { get; private set; }
            public Guid TaskId { get; private set; }
        }

        public void Dispose()
        {
            TraceStateChanged -= OnTraceStateChanged;
        }

        public enum Direction
        {
            In,
            Good,
            Bad,
            Info
        }

        public void PutTraceInfo(Direction direction, string actionId, string timeElapsed = null)
        {
            try
            {
                if (!_isTrace) return;
                // Each line reads time|direction|actionId|elapsed, with the direction padded to
                // four characters, such as "In  " or "Bad ".
                var str = string.Format("{0}|{1}|{2}|{3}{4}", DateTimeNowFormated(), direction.ToString().PadRight(4), actionId, string.IsNullOrEmpty(timeElapsed)?"":timeElapsed, Environment.NewLine);
                // The lock belongs to this instance, so it orders writes from this object only.
                lock (_syncFileWrite)
                {
                    // The directory is checked before each write, so it is recreated if it is
                    // deleted while tracing runs.
                    CreateDir();
                    File.AppendAllText(_path, str, Encoding.UTF8);
                }
            }
            catch (Exception e)
            {
                // Write failures are logged at Debug level and never reach the caller.
                _log.Debug(e, "ProjectTrace.PutTraceInfo");
            }
        }

        public void TraceStart()
        {
            // With an empty fourth argument, the marker line reads time|Info|---Trace Start---.
            // Unlike PutTraceInfo, file errors here are not caught; they reach the caller, and
            // _isTrace then stays unchanged.
            var str = string.Format("{4}|{0}|{1}|{2}{3}", "Info".PadRight(4), "---Trace Start---", Environment.NewLine, "", DateTimeNowFormated());
            lock (_syncFileWrite)
            {
                CreateDir();
                File.AppendAllText(_path, str, Encoding.UTF8);
            }
            _isTrace = true;
        }

        public void PutTraceInfoStart()
        {
            PutTraceInfo(Direction.Info, "---Project Start Execute---");
        }

        public void PutTraceInfoInProject(bool start)
        {
            PutTraceInfo(Direction.Info, start? "---Project In Project Execute---" : "---Project In Project Executed---");
        }

        public void PutTraceInfoEnd(bool isFail = false)
        {
            PutTraceInfo(Direction.Info, isFail ? "---Project Failed---" : "---Project Executed---");
        }

        private void CreateDir()
        {
            if (!Directory.Exists(_dir))
                Directory.CreateDirectory(_dir);
        }

        private void CreateRule(Guid taskId, int thread, string projectName)
        {
            // Files go under Documents\CyneRex\Traces\<project>\<thread>.txt, so threads of one
            // project write to separate files.
            _dir = string.Format("{0}\\CyneRex\\Traces\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal), projectName);
            _path = string.Format("{0}\\{1}.txt", _dir, thread);
        }

        private string DateTimeNowFormated()
        {
            return DateTime.Now.ToString("dd-MM-yyyy hh:mm:ss.ffff");
        }

        //оставить внутри кода CyneRex. Т.к. требуется для траса
        private static event EventHandler<TraceStateEvent> TraceStateChanged;

        public static void AddTaskId(Guid id)
        {
            AddTaskId(new[] {id});
        }
        public static void AddTaskId(IEnumerable<Guid> ids)
        {
            foreach (var id in ids)
            {
                try
                {
                    // The event goes out before the Guid is added to the list. If a handler
                    // throws, for example on a trace file write, the Guid is not added and the
                    // error is only logged.
                    OnTraceStateChanged(new TraceStateEvent(true, id));
                    // Adding a Guid that is already listed stores it a second time; DeleteTaskId's
                    // RemoveAll removes every copy.
                    _tasksList.Add(id);                    
                }
                catch (System.Exception ex)
                {
                    _log.Debug(ex, "Trace AddTaskId");
                }
            }            
        }

        public static void DeleteTaskId(Guid id)
        {
            DeleteTaskId(new[]{id});
        }

        public static void DeleteTaskId(IEnumerable<Guid> ids)
        {
            foreach (var id in ids)
            {
                try
                {
                    OnTraceStateChanged(new TraceStateEvent(false, id));
                    _tasksList.RemoveAll(p => p.Equals(id));
                }
                catch (System.Exception ex)
                {
                    _log.Debug(ex, "Trace DeleteTaskId");
                }
            }
        }

        private static void OnTraceStateChanged(TraceStateEvent e)
        {
            // The sender is null because the event is static.
            if (TraceStateChanged != null) TraceStateChanged(null, e);
        }
    }
}
