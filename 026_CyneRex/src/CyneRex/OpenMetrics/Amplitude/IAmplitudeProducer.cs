/*
 * Contract for sending one named analytics event along with a read-only map of its properties.
 */
using System.Collections.Generic;

namespace CyneRex.OpenMetrics.Amplitude
{
    public interface IAmplitudeProducer
    {
        void SendMessage(string eventType, IReadOnlyDictionary<string, object> eventProperties);
    }
}
