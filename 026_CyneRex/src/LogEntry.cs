/*
 * Analytics event carrying a device id, a session id stamped from creation time, and properties
 * attached after construction.
 */
using System;
using System.Collections.Generic;

internal sealed partial class LogEntry : IAnalyticsEvent
{
	private readonly string _deviceId;
	private readonly long _sessionId;
	private IReadOnlyDictionary<string, object> _eventProperties;

	public LogEntry(string deviceId)
	{
		_deviceId = deviceId;
		// UTC Unix milliseconds, so entries made in the same millisecond share this id.
		_sessionId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	public string GetDeviceId() => _deviceId;

	public long GetSessionId() => _sessionId;

	public IReadOnlyDictionary<string, object> GetEventProperties() => _eventProperties;

	public void SetEventProperties(IReadOnlyDictionary<string, object> eventProperties) =>
		_eventProperties = eventProperties;
}
