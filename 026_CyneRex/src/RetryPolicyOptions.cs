/// <summary>
/// Settable retry settings defaulting to 10 retries, a 60-second timeout, and 10- and 30-second
/// delays.
/// </summary>
internal sealed class RetryPolicyOptions
{
	public int MaxRetries { get; set; } = 10;

	public int TimeoutSeconds { get; set; } = 60;

	public int RetryDelaySeconds { get; set; } = 10;

	public int MaxDelaySeconds { get; set; } = 30;
}
