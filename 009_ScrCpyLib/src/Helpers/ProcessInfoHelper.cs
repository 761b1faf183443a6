/*
 * Finds a running Windows process by its executable name and a regular expression over its command
 * line, and returns it as a Process or null. A single lazily created instance checks once, at
 * construction, whether CIM queries through Microsoft.Management.Infrastructure work. After that,
 * every lookup either uses CIM or falls back to System.Management WMI. Both routes query
 * Win32_Process by name, filter CommandLine with the regex, and turn the first match's Handle into
 * a process id. CIM query results are cached per file name for one second.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Microsoft.Management.Infrastructure;
using NLog;

namespace ScrCpyLib.Helpers
{
    public class ProcessInfoHelper
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the private constructor only once, even when
        /// several threads read Instance at the same time.
        /// </summary>
        private static readonly Lazy<ProcessInfoHelper> _lazy = new Lazy<ProcessInfoHelper>(() => new ProcessInfoHelper());

        private readonly Logger _log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set once by the probe in the constructor and never changed, so the instance keeps using
        /// the same query route for its whole lifetime.
        /// </summary>
        private readonly bool _canUseMMI;

        private readonly IMemoryCache _memoryCache;

        private ProcessInfoHelper()
        {
            _canUseMMI = TryToExecuteViaMMI();

            // Entries expire one second after they are set; the one-second scan frequency also
            // removes expired entries from memory, not just hides them on read.
            var cacheOptions = Options.Create(new MemoryCacheOptions
            {
                ExpirationScanFrequency = TimeSpan.FromSeconds(1)
            });
            _memoryCache = new MemoryCache(cacheOptions);
        }

        public static ProcessInfoHelper Instance => _lazy.Value;

        /// <summary>
        /// fileName must equal the Name column exactly, for example "adb.exe", while pattern is a
        /// .NET regex matched anywhere in the command line. Returns null when nothing matches or
        /// when any step throws.
        /// </summary>
        public Process GetProcessByParam(string fileName, string pattern)
        {
            if (_canUseMMI)
            {
                return GetProcessByParamMMI(fileName, pattern);
            }

            return GetProcessByParamWMI(fileName, pattern);
        }

        /// <summary>
        /// Doubles backslashes and puts a backslash before single quotes so the value stays inside
        /// the quoted WQL literal, e.g. a'b.exe becomes a\'b.exe. A null value stays null and is
        /// interpolated as an empty string.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }
        
        private Process GetProcessByParamWMI(string fileName, string pattern)
        {
            try
            {
                using var searcher = new ManagementObjectSearcher($"Select Name, CommandLine, Handle " +
                                                            $"From Win32_Process WHERE " +
                                                            $"Name = '{EscapeWql(fileName)}' " +
                                                            $"And CommandLine IS NOT NULL");
                using ManagementObjectCollection collection = searcher.Get();

                // The IS NOT NULL clause keeps the cast string non-null for Regex.Match; only the
                // first matching process is used.
                var process = collection.Cast<ManagementObject>().FirstOrDefault(mo =>  Regex.Match((string)mo["CommandLine"], pattern).Success); 

                if (process != null)
                {
                    // In Win32_Process the Handle property holds the process id as text.
                    int.TryParse(process["Handle"].ToString(), out var prId);
                    
                    // GetProcessById throws if the process has exited since the query; the catch
                    // below logs that and the method returns null.
                    return Process.GetProcessById(prId);
                }
                
            }
            catch (Exception e)
            {
                _log.Error(e);
            }

            return null;
        }
        
        private Process GetProcessByParamMMI(string fileName, string pattern)
        {
            try
            {
                // The regex is applied after the cache lookup, so calls with different patterns
                // for the same file name share one query result for up to a second.
                var process = GetCimInstances(fileName).FirstOrDefault(mo => Regex.Match(mo.CimInstanceProperties["CommandLine"].Value.ToString(), pattern).Success); 

                if (process != null)
                {
                    int.TryParse(process.CimInstanceProperties["Handle"].Value.ToString(), out var prId);
                    
                    return Process.GetProcessById(prId);
                }
                
            }
            catch (Exception e)
            {
                _log.Error(e);
            }

            return null;
        }

        private IReadOnlyCollection<CimInstance> GetCimInstances(string fileName)
        {
            // First check runs without the lock, so a cache hit costs no locking.
            if (_memoryCache.TryGetValue(fileName, out IReadOnlyCollection<CimInstance> cimInstances))
            {
                return cimInstances;
            }

            lock (_memoryCache)
            {
                // Checked again under the lock so that concurrent callers who all missed above do
                // not each run the same query.
                if (_memoryCache.TryGetValue(fileName, out cimInstances))
                {
                    return cimInstances;
                }

                using var session = CimSession.Create(null);
                var query = $"SELECT Name, CommandLine, Handle FROM Win32_Process WHERE " + $"Name " +
                                     $"= '{EscapeWql(fileName)}' " + $"And CommandLine IS NOT NULL";
                // ToList runs the whole enumeration while the session is still open; the session
                // is disposed when this block ends.
                cimInstances = session.QueryInstances("root\\cimv2", "WQL", query).ToList().AsReadOnly();
                // Absolute expiry one second from now, matching the cache's scan frequency.
                _memoryCache.Set(fileName, cimInstances, DateTimeOffset.Now.AddSeconds(1));
            
                return cimInstances;
            }

        }
        
        /// <summary>
        /// Treats CIM as usable when a query for any process returns a Handle that parses as an
        /// int. Any exception, including First on an empty result, gives false and is logged only
        /// at trace level.
        /// </summary>
        private bool TryToExecuteViaMMI()
        {
            try
            {
                using var session = CimSession.Create(null);
                var query = $"SELECT * FROM Win32_Process";
                using var process = session.QueryInstances("root\\cimv2", "WQL", query).First();

                return int.TryParse(process.CimInstanceProperties["Handle"].Value.ToString(), out _);
            }
            catch (Exception e)
            {
                _log.Trace(e.Message);
            }

            return false;
        }
    }
}
