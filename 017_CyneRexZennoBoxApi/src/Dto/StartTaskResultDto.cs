using System;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Outcome of starting one task. Error is set when the start fails.
/// </summary>
public class StartTaskResultDto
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
