/*
 * Keeps one shared validator for an install folder path. Every assignment to Path recomputes
 * CurrentPathState from the path's format, whether the folder exists, and the drive's free space
 * compared with the product size. GetInstance builds the instance on its first call and reads the
 * product description from the loaded instruction at that moment. CreateFolder acts only when the
 * folder is missing and then rechecks the space.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using InstInterface;

namespace InstHostWpf.Services
{
    class PathValidationService
    {
        private string path;
        private readonly ProductDescription productDescription;

        private static PathValidationService instance;

        private PathValidationService()
        {
            productDescription = InstructionLoader.GetInstance().product.ProductDescription;
            // Assigning through the setter computes the initial state, and an empty path gives
            // Incorrect.
            Path = string.Empty;
        }

        public string Path
        {
            get => path;
            set
            {
                path = value;
                CurrentPathState = CalculatePathState();
            }
        }

        public bool EmptyFolderValidation { get; set; }

        public PathState CurrentPathState { get; private set; }

        public static PathValidationService GetInstance() => instance ?? (instance = new PathValidationService());

        public bool CreateFolder()
        {
            // Acts only after a check found a well-formed path that does not exist. It returns
            // true even when the new folder lacks space, and the state then reads NotEnoughMemory.
            if (CurrentPathState != PathState.FolderNotFound)
                return false;

            try
            {
                Directory.CreateDirectory(Path);
                CurrentPathState = IsEnoughMemory() ? PathState.Correct : PathState.NotEnoughMemory;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Empty, ex);
                return false;
            }
        }

        private PathState CalculatePathState()
        {
            try
            {
                var forbiddenSymbols = new Regex(@"[:*?|<>]");
                // Needs a drive-letter form "X:" followed by none of :*?|<>. "C:\Apps" passes,
                // while "C" or "\\srv\x" are Incorrect.
                if (Path.Length < 3 || Path[1] != ':' || forbiddenSymbols.IsMatch(Path.Substring(2)))
                    return PathState.Incorrect;
                if (Directory.Exists(Path))
                    return IsEnoughMemory() ? PathState.Correct : PathState.NotEnoughMemory;
                return PathState.FolderNotFound;
            }
            catch (Exception ex)
            {
                Logger.Write("Не удается установить структуру папки", ex);
                return PathState.Incorrect;
            }
        }

        private bool IsEnoughMemory()
        {
            try
            {
                // Splitting "C:\Apps" on ":\" gives "C", which is used as the drive name.
                var driveInfo = new DriveInfo(Path.Split(new[] { @":\" }, StringSplitOptions.RemoveEmptyEntries)[0]);
                // Integer division gives whole MiB, rounded down, before the strict comparison
                // with ProductSize. Any exception yields false.
                return driveInfo.AvailableFreeSpace / 1048576 > productDescription.ProductSize;
            }
            catch (Exception ex)
            {
                Logger.Write("Не удается определить наличие памяти", ex);
                return false;
            }
        }
    }
}
