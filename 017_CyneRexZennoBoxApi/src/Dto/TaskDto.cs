using System;
using System.Text.Json.Serialization;
using CyneRex.TaskCore.Common.Enums;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Immutable snapshot of one task's state as sent to clients.
/// </summary>
public sealed class TaskDto
{
    /// <summary>
    /// Names such as succesQuantity are part of the JSON contract, so renaming them changes what
    /// clients receive.
    /// </summary>
    public TaskDto(Guid id, string name, TaskStatus status, bool canStart, int succesQuantity, int triesQuantity, int threadsQuantity, int maxThreadsQuantity, bool hasLogs)
    {
        Id = id;
        Name = name;
        Status = status;
        CanStart = canStart;
        SuccesQuantity = succesQuantity;
        TriesQuantity = triesQuantity;
        ThreadsQuantity = threadsQuantity;
        MaxThreadsQuantity = maxThreadsQuantity;
        HasLogs = hasLogs;
    }

    /// <summary>
    /// Id.
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; }

    /// <summary>
    /// Name of task.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; }

    /// <summary>
    /// Status.
    /// </summary>
    [JsonPropertyName("status")]
    public TaskStatus Status { get; }

    /// <summary>
    /// Can start.
    /// </summary>
    [JsonPropertyName("canStart")]
    public bool CanStart { get; }

    /// <summary>
    /// Successfully tries.
    /// </summary>
    [JsonPropertyName("succesQuantity")]
    public int SuccesQuantity { get; }

    /// <summary>
    /// Current tries.
    /// </summary>
    [JsonPropertyName("triesQuantity")]
    public int TriesQuantity { get; }

    /// <summary>
    /// Current threads.
    /// </summary>
    [JsonPropertyName("threadsQuantity")]
    public int ThreadsQuantity { get; }

    /// <summary>
    /// Quantity of thread.
    /// </summary>
    [JsonPropertyName("maxThreadsQuantity")]
    public int MaxThreadsQuantity { get; }

    /// <summary>
    /// Task has logs.
    /// </summary>
    [JsonPropertyName("hasLogs")]
    public bool HasLogs { get; }
}
