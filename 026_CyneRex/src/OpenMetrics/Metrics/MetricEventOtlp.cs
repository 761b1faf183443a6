/*
 * Metric event kinds for the OTLP path. HardwareInfo comes first here, so shared names number
 * differently than in MetricEvent: CreateComponent is 1 here but 0 there.
 */
namespace OpenMetrics.Metrics
{
    public enum MetricEventOtlp
    {
        HardwareInfo, // 0
        CreateComponent, // 1
        AddActionFromMenu, // 2
        RecordAction, // 3
        OpenTool, // 4
        BrowserToolClick, // 5
        OpenBlock, // 6
        OpenProject, // 7
        DebugProject, // 8
        SelectActionOption, // 9
        OpenSettingsPage, // 10
        KeepAlive ,
        OpenTaskSettings,
        StartDebugProject,
        ExecuteAction
    }
}
