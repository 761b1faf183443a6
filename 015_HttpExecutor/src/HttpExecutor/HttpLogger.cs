/*
 * Writes Info-level NLog lines prefixed with an object id, e.g. Write(7, "done") logs "#7: done".
 */
using NLog;

namespace HttpExecutor
{
	public sealed class HttpLogger
	{
		private readonly static NLog.Logger logger;

		static HttpLogger()
		{
			HttpLogger.logger = NLog.LogManager.GetCurrentClassLogger();
		}

		public void Write(int objectId, string message)
		{
			HttpLogger.logger.Info("#{0}: {1}", objectId, message);
		}
	}
}
