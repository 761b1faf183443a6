/*
 * Kinds of metric events. Members take sequential values from 0, so inserting or reordering
 * members shifts the number of every member after that point.
 */
namespace Diagnostic.DataCollectors
{
    public enum MetricEvent
    {
        CreateComponent, // 0
        AddActionFromMenu, // 1
        RecordAction, // 2
        OpenTool, // 3
        BrowserToolClick, // 4
        OpenBlock, // 5
        OpenProject, // 6
        DebugProject, // 7
        SelectActionOption, // 8
        OpenSettingsPage, // 9
        KeepAlive,
        OpenTaskSettings,
        StartDebugProject,
        ExecuteAction,
        HardwareInfo,
        DeviceInfo,
        HealthCheck,
        ThreadInfo,
    }
}
