/*
 * Wizard page contract: check for and do work, prepare, pause and resume.
 */
namespace InstHostWpf.Forms
{
    public interface IPage
    {
        bool IsWorkNeeded();
        void DoWork();
        void Prepare(object param = null);
        void Pause();
        void Continue();
    }
}
