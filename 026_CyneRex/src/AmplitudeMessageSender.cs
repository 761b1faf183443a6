/*
 * Adapts the producer interface onto an EventBuffer: each call with a usable event type becomes a
 * LogEntry carrying the given properties, which is then enqueued.
 */
using System.Collections.Generic;
using CyneRex.OpenMetrics.Amplitude;

internal sealed class AmplitudeMessageSender : IAmplitudeProducer
{
    private readonly EventBuffer _eventBuffer;

    public AmplitudeMessageSender(EventBuffer eventBuffer)
    {
        _eventBuffer = eventBuffer;
    }

    public void SendMessage(string eventType, IReadOnlyDictionary<string, object> eventProperties)
    {
        // A null or empty type returns before any LogEntry is built, so nothing reaches the
        // buffer.
        if (string.IsNullOrEmpty(eventType)) return;

        _eventBuffer.Enqueue(CreateEvent(eventType, eventProperties));
    }

    private LogEntry CreateEvent(string eventType, IReadOnlyDictionary<string, object> eventProperties)
    {
        var result = new LogEntry(eventType);
        result.AddEventProperties(eventProperties);
        return result;
    }
}
