using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Microsoft.Extensions.Logging;
using Xunit;

namespace CyneRex.Tests
{
    public class UtilityTests
    {
        private sealed class ScopeLogger : ILogger
        {
            public readonly List<object> Scopes = new List<object>();
            public readonly List<string> Messages = new List<string>();

            public IDisposable BeginScope<TState>(TState state)
            {
                Scopes.Add(state);
                return null;
            }

            public bool IsEnabled(LogLevel logLevel) => true;

            public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) =>
                Messages.Add(logLevel + ": " + formatter(state, exception));
        }

        [Fact]
        public void PagingSkipsAndTakesAfterOrderingAndNeedsAnOrdering()
        {
            var source = new[] { 5, 1, 4, 2, 3 }.AsQueryable();
            var page = source.ApplyPaging(new QueryOptions<int>(q => q.OrderByDirection(x => x, OrderDirection.Descending), 1, 2));
            Assert.Equal("4,3", string.Join(",", page));
            Assert.Equal("1,2,3,4,5", string.Join(",", source.OrderByDirection(x => x, OrderDirection.Ascending)));
            Assert.Null(source.ApplyPaging(new QueryOptions<int>(null, 0, 2)));
        }

        [Fact]
        public void ErrorCodesMapToStatusesAndExceptionsToTheirRoot()
        {
            Assert.Equal(HttpStatusCode.Forbidden, ErrorCode.NoPermission.ToHttpStatusCode(HttpStatusCode.OK));
            Assert.Equal(HttpStatusCode.Unauthorized, ErrorCode.NotAuthenticated.ToHttpStatusCode(HttpStatusCode.OK));
            Assert.Equal(HttpStatusCode.Conflict, ((ErrorCode)99).ToHttpStatusCode(HttpStatusCode.Conflict));
            Assert.Equal(HttpStatusCode.InternalServerError, AppException.FromMessage("m").GetCode().ToHttpStatusCode(HttpStatusCode.OK));

            var root = new ArgumentException("root");
            Assert.Same(root, new Exception("outer", new InvalidOperationException("mid", root)).GetRootException());
            Assert.Same(root, root.GetRootException());
        }

        [Fact]
        public void HashFollowsEqualityAndDropsNullsOnlyInsideSequences()
        {
            var first = new StringPair();
            first.SetTitle("t");
            first.SetFirst("a");
            var second = new StringPair();
            second.SetTitle("t");
            second.SetFirst("a");
            Assert.Equal(first, second);
            Assert.Equal(first.GetHashCode(), second.GetHashCode());
            second.SetSecond("b");
            Assert.NotEqual(first, second);

            Assert.Equal(FnvHasher.ComputeHash(new object[] { new[] { "x", null } }), FnvHasher.ComputeHash(new object[] { new[] { "x" } }));
            Assert.NotEqual(FnvHasher.ComputeHash(new object[] { "x", null }), FnvHasher.ComputeHash(new object[] { "x" }));
        }

        [Fact]
        public void NamedScopesGoIntoTheTrackedScopeElseIntoLoggerScopes()
        {
            var logger = new ScopeLogger();
            logger.BeginNamedScope("id", 1);
            Assert.Equal("id", logger.Scopes.Single().ToString());
            Assert.StartsWith("Warning", logger.Messages.Single());

            logger.BeginTrackedScope();
            var tracked = (ContextScope)logger.Scopes.Last();
            logger.BeginNamedScope("user", "a");
            logger.BeginNamedScope("user", "a");
            logger.BeginNamedScope("user", "b");
            logger.BeginNamedScope("user", "c");
            Assert.Equal(2, logger.Scopes.Count);
            Assert.Equal("a,b,c", string.Join(",", (List<object>)tracked["user"]));
            AmbientContext.SetCurrent(null);
        }
    }
}
