/*
 * Turns analytics events into an upload request: BuildBatch maps each incoming event through
 * BuildEvent and wraps the list with the configured API key. Each built event combines data from
 * the source event with device and product details read from the static-info object. It also
 * carries a session id fixed when the builder is created and a fresh insert id.
 */
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using CyneRex.OpenMetrics.Amplitude;

internal sealed class AmplitudeEventBuilder {
  private readonly IAmplitudeStaticInfo staticInfo;
  private readonly string apiKey;
  /// <summary>
  /// Unix time in milliseconds taken at construction; every event built by this instance carries
  /// the same value.
  /// </summary>
  private readonly long sessionId;

  public AmplitudeEventBuilder(
    IAmplitudeStaticInfo pAmplitudeStaticInfo,
    Microsoft.Extensions.Options.IOptions<StringBox> pOptions) {
    this.staticInfo = pAmplitudeStaticInfo;
    this.apiKey = pOptions.Value.GetValue();
    long now = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    this.sessionId = now;
  }

  public RequestBody BuildBatch(IEnumerable<IAnalyticsEvent> pLogEvents) {
    var source = new List<AnalyticsEvent>();
    // Enumerates the source eagerly, so a lazy sequence such as EventBuffer.DequeueAll is fully
    // drained before the request is built.
    foreach (IAnalyticsEvent pLogEvent in pLogEvents)
      source.Add(this.BuildEvent(pLogEvent));
    var request = new RequestBody();
    request.ApiKey = this.apiKey;
    request.Events = source;
    return request;
  }

  private AnalyticsEvent BuildEvent(IAnalyticsEvent pLogEvent) {
    var analyticsEvent = new AnalyticsEvent();
    analyticsEvent.EventType = pLogEvent.GetDeviceId();
    analyticsEvent.Time = pLogEvent.GetSessionId();
    analyticsEvent.EventProperties = pLogEvent.GetEventProperties();
    var dictionary = new Dictionary<string, object>();
    dictionary[EncodedStrings.GetString(1369971970)] = this.staticInfo.ProductId;
    dictionary[EncodedStrings.GetString(1369972208)] = this.staticInfo.ProductName;
    dictionary[EncodedStrings.GetString(1369972197)] = this.staticInfo.ProductLocale;
    analyticsEvent.UserProperties = dictionary;
    analyticsEvent.Platform = this.staticInfo.Platform;
    analyticsEvent.OsName = this.staticInfo.OsName;
    analyticsEvent.OsVersion = this.staticInfo.OsVersion;
    analyticsEvent.Language = this.staticInfo.Language;
    analyticsEvent.UserId = this.staticInfo.UserId;
    analyticsEvent.AppVersion = this.staticInfo.AppVersion;
    analyticsEvent.Ip = EncodedStrings.GetString(1369972184);
    analyticsEvent.SessionId = this.sessionId;
    // A new GUID is made per call, so building the same source event twice gives two different
    // insert ids.
    System.Guid guid = System.Guid.NewGuid();
    analyticsEvent.InsertId = guid.ToString();
    return analyticsEvent;
  }
}
