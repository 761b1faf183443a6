/*
 * Outcome of checking an install path: usable, malformed, missing folder or low free space.
 */
namespace InstHostWpf.Services
{
    public enum PathState
    {
        Correct = 0,
        Incorrect = 1,
        FolderNotFound = 2,
        NotEnoughMemory = 3,
    }
}
