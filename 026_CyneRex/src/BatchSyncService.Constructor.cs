using System;
using System.Collections.Generic;
using System.IO;
using Global.SettingsManager;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

internal sealed partial class BatchSyncService
{
    private const int DailyLimit = 1000;
    private const string DailyLimitFileName = "AmplitudeDailyLimit.txt";

    /// <summary>
    /// Sends every TimeoutSeconds, every retry delay (capped at MaxDelaySeconds) after a failure,
    /// and gives up after MaxRetries failures. The daily count is kept in the settings folder.
    /// The buffer takes events from here on.
    /// </summary>
    public BatchSyncService(EventBuffer eventBuffer, TokenApiClient apiClient, AmplitudeEventBuilder eventBuilder,
        ILogger<BatchSyncService> logger, IOptions<RetryPolicyOptions> retryPolicyOptions)
    {
        _eventBuffer = eventBuffer;
        _apiClient = apiClient;
        _eventBuilder = eventBuilder;
        _logger = logger;
        _maxFailedAttempts = retryPolicyOptions.Value.MaxRetries;
        _sendingPeriod = TimeSpan.FromSeconds(retryPolicyOptions.Value.TimeoutSeconds);
        _shortSendingPeriod = TimeSpan.FromSeconds(Math.Min(retryPolicyOptions.Value.RetryDelaySeconds, retryPolicyOptions.Value.MaxDelaySeconds));
        _dailyLimit = DailyLimit;
        _dailyLimitStore = new SharedFileCounter(Path.Combine(SettingsLocationManager.Instance.BaseLocation, DailyLimitFileName));
        _undeliveredBatchIds = new List<string>();
        _eventBuffer.Enable();
    }
}
