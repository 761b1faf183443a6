using ScrCpyLib.Helpers;

namespace ScrCpyLib
{
    /// <summary>
    /// Параметры ScrCpy
    /// </summary>
    class ScrCpyOptions
    {
        public ScrCpyOptions(bool useCapture)
        {
            UseCapture = useCapture;
        }
        /// <summary>
        /// Использовать захват изображения
        /// </summary>
        public bool UseCapture { get; }
        /// <summary>
        /// Максимальное FPS
        /// </summary>
        public int MaxFps { get; set; }
        /// <summary>
        /// Качество изображения
        /// </summary>
        public int CaptureScreenQuality { get; set; }
    }
}
