/*
 * Bounded, thread-safe queue of pending analytics events; it accepts items only after Enable and
 * drops the oldest once it holds more than 100.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

internal sealed class EventBuffer {
  private bool enabled;
  private readonly int maxSize = 100;
  private readonly ConcurrentQueue<IAnalyticsEvent> queue = new ConcurrentQueue<IAnalyticsEvent>();

  public bool IsEmpty() {
    return this.queue.IsEmpty;
  }

  public bool TryDequeue(out IAnalyticsEvent rEvent) {
    return this.queue.TryDequeue(out rEvent);
  }

  public void Enqueue(IAnalyticsEvent pEvent) {
    if (!this.enabled)
      return;
    this.queue.Enqueue(pEvent);
    // Trimming happens after adding: a 101st event pushes out the oldest, which leaves 100.
    while (this.queue.Count > this.maxSize)
      this.queue.TryDequeue(out IAnalyticsEvent _);
  }

  /// <summary>
  /// Lazy: nothing leaves the queue until the caller enumerates the result.
  /// </summary>
  public IEnumerable<IAnalyticsEvent> DequeueAll() {
    while (this.queue.TryDequeue(out IAnalyticsEvent result))
      yield return result;
  }

  public void Enable() {
    this.enabled = true;
  }

  public void DisableAndClear() {
    this.enabled = false;
    IAnalyticsEvent result;
    while (this.queue.TryDequeue(out result)) { }
  }
}
