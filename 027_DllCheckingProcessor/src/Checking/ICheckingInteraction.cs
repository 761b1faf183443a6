/*
 * Declares what a checker can ask of its host: tasks to run, where to report results, the channel,
 * parent path and id, readiness, and thread count.
 */
using System.Collections.Generic;

namespace DllCheckingProcessor.Checking
{
    public interface ICheckingInteraction
    {
        List<CurlWrapper> GetTasks();

        void UpdateResults(bool check);

        CommonTypes.ChannelState GetChannel();

        string GetParentPath();

        int GetParentId();

        bool IsReady();

        int GetThreadCount();
    }
}
