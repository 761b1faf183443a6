using System.Text.Json.Serialization;

namespace CyneRex.ZennoBox.Api.Dto;

/// <summary>
/// Totals over the tasks of the program.
/// </summary>
public class TaskStatisticDto
{
    /// <summary>
    /// Quantity of tasks.
    /// </summary>
    [JsonPropertyName("tasksQuantity")]
    public int TasksQuantity { get; set; }

    /// <summary>
    /// Quantity of running tasks.
    /// </summary>
    [JsonPropertyName("runningTasksQuantity")]
    public int RunningTasksQuantity { get; set; }

    /// <summary>
    /// Successfully tries of all tasks.
    /// </summary>
    [JsonPropertyName("succesQuantity")]
    public int SuccesQuantity { get; set; }

    /// <summary>
    /// Tries of all tasks.
    /// </summary>
    [JsonPropertyName("triesQuantity")]
    public int TriesQuantity { get; set; }
}
