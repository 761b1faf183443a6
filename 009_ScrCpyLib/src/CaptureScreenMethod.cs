namespace ScrCpyLib
{
    /// <summary>
    /// Видеопоток полученный:
    /// H264 - по кодеку H264
    /// MJPEG - по кодеку MJPEG
    /// </summary>
    public enum CaptureScreenMethod
    {
        H264,
        MJPEG,
        /// <summary>
        /// Off means no video stream.
        /// </summary>
        Off
    }
}
