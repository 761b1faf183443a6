using System;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Outcome of stopping one task. Error is set when the stop fails.
/// </summary>
public class StopTaskResultDto
{
    /// <summary>
    /// Id.
    /// </summary>
    public Guid TaskId { get; set; }

    /// <summary>
    /// Success.
    /// </summary>
    public bool IsSuccess { get; set; }

    /// <summary>
    /// Error.
    /// </summary>
    public Exception? Error { get; set; }
}
