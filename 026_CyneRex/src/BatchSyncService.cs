/*
 * Periodically drains an event buffer and posts the events as one batch through an API client, as
 * a hosted service driven by a timer. StartAsync fires DoWork at once and then every sending
 * period, and DoWork lets only one run proceed at a time. Each run refreshes the daily counter
 * from a file store once per UTC day. It then lets through events whose device id is in the
 * undelivered list, plus as many new ones as the daily limit still allows, and puts the rest back
 * in the buffer. A failed send requeues the batch and shortens the timer period, and enough
 * consecutive failures disable the buffer and stop the timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

internal sealed partial class BatchSyncService : IHostedService, IDisposable
{
    private readonly EventBuffer _eventBuffer;
    private readonly TokenApiClient _apiClient;
    private readonly AmplitudeEventBuilder _eventBuilder;
    private readonly ILogger<BatchSyncService> _logger;
    private readonly int _maxFailedAttempts;
    private readonly TimeSpan _sendingPeriod;
    private readonly TimeSpan _shortSendingPeriod;
    private readonly int _dailyLimit;
    private readonly SharedFileCounter _dailyLimitStore;
    /// <summary>
    /// Created in StartAsync and retimed by DoWorkAsync to switch between the normal and the short
    /// period.
    /// </summary>
    private Timer? _timer;
    /// <summary>
    /// Consecutive failed sends; reset to zero on success, and used to detect the first failure and
    /// the give-up threshold.
    /// </summary>
    private int _failedAttempts;
    private int _dailyLimitCounter;
    private DateTime _dailyLimitDate;
    /// <summary>
    /// 1 while a run is in progress, 0 otherwise; swapped atomically because timer callbacks can
    /// overlap.
    /// </summary>
    private int _inExecution;
    private List<string> _undeliveredBatchIds;

    public Task StartAsync(CancellationToken cancellationToken)
    {
        _timer = new Timer(DoWork, null, TimeSpan.Zero, _sendingPeriod);
        _logger.LogInformation("Heartbeat service started");
        return Task.CompletedTask;
    }

    public Task StopAsync(CancellationToken cancellationToken)
    {
        // Stops further callbacks without disposing the timer, so a run already in progress still
        // finishes.
        _timer?.Change(Timeout.Infinite, 0);
        return Task.CompletedTask;
    }

    public void Dispose()
    {
        _timer?.Dispose();
    }

    private void DoWork(object? state)
    {
        // If a previous run still holds the flag, this tick is skipped rather than queued.
        if (Interlocked.CompareExchange(ref _inExecution, 1, 0) == 1)
        {
            return;
        }

        // Fire and forget: the timer thread returns at once, and DoWorkAsync clears the flag in
        // its finally block on every path.
        _ = DoWorkAsync();
    }

    private async Task DoWorkAsync()
    {
        try
        {
            if (_eventBuffer.IsEmpty())
                return;

            var diagnosticsList = _eventBuffer.DequeueAll().ToArray();
            if (diagnosticsList != null && diagnosticsList.Length == 0)
                return;

            UpdateExecutionsCounter();

            // Events left out because the quota is used up go back into the buffer and are retried
            // on a later tick.
            var filteredList = FilterBatchIds(diagnosticsList).ToArray();
            foreach (var held in diagnosticsList.Except(filteredList))
                _eventBuffer.Enqueue(held);
            if (!filteredList.Any())
                return;

            var requestBody = _eventBuilder.BuildBatch(filteredList);
            if (!requestBody.Events.Any())
                return;

            try
            {
                await _apiClient.RequestTokenAsync(requestBody, default(CancellationToken));

                // Only a recovery needs to restore the normal period, since the first failure
                // switched the timer to the short one.
                if (_failedAttempts > 0)
                {
                    _timer?.Change(_sendingPeriod, _sendingPeriod);
                }
                _failedAttempts = 0;
            }
            catch (Exception ex)
            {
                foreach (var failed in filteredList)
                    _eventBuffer.Enqueue(failed);
                // Switching only on the first failure keeps repeated failures from pushing back
                // the timer's next tick.
                if (_failedAttempts == 0)
                    _timer?.Change(_shortSendingPeriod, _shortSendingPeriod);

                _failedAttempts += 1;

                // With a maximum of 3, the third consecutive failure clears the buffer and stops
                // the timer instead of retrying.
                if (_failedAttempts >= _maxFailedAttempts)
                {
                    _eventBuffer.DisableAndClear();
                    _logger.LogError(ex, "Failed to send metrics {attempts} times, cleaning up metrics");
                    await StopAsync(CancellationToken.None);
                }
            }
        }
        finally
        {
            Interlocked.Exchange(ref _inExecution, 0);
        }
    }

    private void UpdateExecutionsCounter()
    {
        var currentDateTime = DateTime.UtcNow.Date;
        // The date check means the store is reset and reread at most once per UTC day from here.
        if (_dailyLimitDate == currentDateTime)
            return;

        _dailyLimitDate = DateTime.UtcNow.Date;
        _dailyLimitStore.ResetIfNewDay();
        _dailyLimitCounter = _dailyLimitStore.GetCount();
    }

    private IEnumerable<IAnalyticsEvent> FilterBatchIds(IEnumerable<IAnalyticsEvent> diagnosticsList)
    {
        var undeliveredList = diagnosticsList.Where(IsUndelivered);
        // With the quota used up, only events whose device id is in the undelivered list go out.
        if (_dailyLimitCounter >= _dailyLimit)
        {
            return undeliveredList;
        }

        try
        {
            _dailyLimitCounter = _dailyLimitStore.GetCount();
            if (_dailyLimitCounter < _dailyLimit)
            {
                // With a limit of 100 and a stored count of 95, ten new events yield Take(5), the
                // count becomes 100, and the limit message is logged.
                var firstBatch = diagnosticsList.Where(IsNotUndelivered).Take(_dailyLimit - _dailyLimitCounter);
                var newSendingList = firstBatch.ToArray();
                if (newSendingList is not null && newSendingList.Length > 0)
                {
                    _dailyLimitCounter += newSendingList.Length;
                    _dailyLimitStore.SetCount(_dailyLimitCounter);

                    if (_dailyLimitCounter >= _dailyLimit)
                    {
                        _logger.LogError(
                            $"Delivered the maximum number of batches for this folder. Batches created will be saved for delivery once the limit is reset or become obsolete.");
                    }

                    return undeliveredList.Concat(newSendingList);
                }
            }
        }
        catch (Exception ex)
        {
            // On a store failure, only the undelivered events are sent and the caller requeues the
            // rest.
            _logger.LogError(ex.Message);
        }

        return undeliveredList;
    }

    private bool IsUndelivered(IAnalyticsEvent item)
    {
        // Matching is by device id, so every event from a listed device bypasses the daily limit.
        return _undeliveredBatchIds.Contains(item.GetDeviceId());
    }

    private bool IsNotUndelivered(IAnalyticsEvent item)
    {
        return !_undeliveredBatchIds.Contains(item.GetDeviceId());
    }
}
