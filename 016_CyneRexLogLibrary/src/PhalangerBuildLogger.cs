/*
 * Error sink for the Phalanger PHP compiler that turns each reported diagnostic into a
 * BuildMessage. Error and FatalError count as errors, and every other severity as a warning.
 */
using System.Collections.Generic;
using System.Reflection;
using PHP.Core;

namespace CyneRex.LogLibrary
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class PhalangerBuildLogger : ErrorSink
    {
        public List<BuildMessage> Messages { get; set; }

        public PhalangerBuildLogger()
        {
            // While Messages is null, Add records nothing but still reports the severity; the
            // caller assigns a list to collect diagnostics.
            Messages = null;
        }

        protected override bool Add(int id, string message, ErrorSeverity severity, int group, string fullPath,
                                    ErrorPosition pos)
        {
            var isError = severity == ErrorSeverity.Error || severity == ErrorSeverity.FatalError;

            Messages?
                .Add(new BuildMessage(isError ? BuildMessageType.Error : BuildMessageType.Warning, string.Empty, message, fullPath, pos.FirstLine, pos.FirstColumn));

            return isError;
        }
    }
}
