using System.Collections.Generic;
using Microsoft.Build.Framework;
using PHP.Core;
using Xunit;

namespace CyneRex.LogLibrary.Tests
{
    public class BuildLoggerTests
    {
        [Fact]
        public void FullMessageParsesBackToLineAndColumn()
        {
            var message = new BuildMessage(BuildMessageType.Error, "CS1002", "; expected", "a.cs", 12, 7);

            BuildMessage.Parse(message.CreateFullMessage(), out var line, out var column);
            Assert.Equal(12, line);
            Assert.Equal(7, column);

            BuildMessage.Parse(new BuildMessage(BuildMessageType.Warning, "", " ", "a.cs", 3, 4).CreateFullMessage(), out line, out column);
            Assert.Equal(3, line);
            Assert.Equal(4, column);
        }

        [Fact]
        public void ParseGivesMinusOneWithoutAPosition()
        {
            BuildMessage.Parse("path[a] b [c]", out var line, out var column);
            Assert.Equal(-1, line);
            Assert.Equal(-1, column);

            BuildMessage.Parse(new BuildMessage(BuildMessageType.Error, "", "m", "", 0, 5).CreateFullMessage().Replace(" 0;", " x;"), out line, out column);
            Assert.Equal(-1, line);
            Assert.Equal(5, column);
        }

        [Fact]
        public void MSBuildLoggerCollectsWarningsAndErrors()
        {
            var messages = new List<BuildMessage>();
            var source = new EventSource();
            new MSBuildLogger(messages).Initialize(source);

            source.Raise(new BuildWarningEventArgs("", "CS0168", "a.cs", 2, 5, 2, 6, "unused", "", "csc"));
            source.Raise(new BuildErrorEventArgs("", "CS1002", "b.cs", 8, 1, 8, 2, "; expected", "", "csc"));

            Assert.Equal(2, messages.Count);
            Assert.Equal(BuildMessageType.Warning, messages[0].Type);
            Assert.Equal("unused", messages[0].Message);
            Assert.Equal(BuildMessageType.Error, messages[1].Type);
            Assert.Equal("b.cs", messages[1].File);
            Assert.Equal(8, messages[1].Line);
        }

        [Fact]
        public void PhalangerBuildLoggerCollectsWhatTheCompilerReports()
        {
            var compiler = new Compiler { Messages = new List<BuildMessage>() };

            Assert.True(compiler.Report("fatal", ErrorSeverity.FatalError));
            Assert.True(compiler.Report("error", ErrorSeverity.Error));
            Assert.False(compiler.Report("warning", ErrorSeverity.Warning));

            Assert.Equal("Error,Error,Warning", string.Join(",", compiler.Messages.ConvertAll(m => m.Type)));
            Assert.Equal(4, compiler.Messages[2].Line);
            Assert.Equal("x.php", compiler.Messages[2].File);
        }

        /// <summary>
        /// Plays the PHP compiler, which reports through the sink's Add.
        /// </summary>
        private class Compiler : PhalangerBuildLogger
        {
            public bool Report(string message, ErrorSeverity severity)
            {
                return Add(1, message, severity, 0, "x.php", new ErrorPosition { FirstLine = 4, FirstColumn = 9 });
            }
        }

        private class EventSource : IEventSource
        {
#pragma warning disable CS0067
            public event BuildMessageEventHandler MessageRaised;
            public event BuildErrorEventHandler ErrorRaised;
            public event BuildWarningEventHandler WarningRaised;
            public event BuildStartedEventHandler BuildStarted;
            public event BuildFinishedEventHandler BuildFinished;
            public event ProjectStartedEventHandler ProjectStarted;
            public event ProjectFinishedEventHandler ProjectFinished;
            public event TargetStartedEventHandler TargetStarted;
            public event TargetFinishedEventHandler TargetFinished;
            public event TaskStartedEventHandler TaskStarted;
            public event TaskFinishedEventHandler TaskFinished;
            public event CustomBuildEventHandler CustomEventRaised;
            public event BuildStatusEventHandler StatusEventRaised;
            public event AnyEventHandler AnyEventRaised;
#pragma warning restore CS0067

            public void Raise(BuildWarningEventArgs e) => WarningRaised(this, e);

            public void Raise(BuildErrorEventArgs e) => ErrorRaised(this, e);
        }
    }
}
