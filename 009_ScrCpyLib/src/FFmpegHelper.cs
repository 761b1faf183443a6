using FFmpeg.AutoGen;
using System;
using System.Runtime.InteropServices;

namespace ScrCpyLib
{
    internal static class FFmpegHelper
    {
        public static unsafe string av_strerror(int error)
        {
            var bufferSize = 1024;
            var buffer = stackalloc byte[bufferSize];
            ffmpeg.av_strerror(error, buffer, (ulong)bufferSize);
            return Marshal.PtrToStringAnsi((IntPtr)buffer);
        }

        /// <summary>
        /// FFmpeg reports failures as negative codes; these are thrown with FFmpeg's own text.
        /// </summary>
        public static int ThrowExceptionIfError(this int error)
        {
            if (error < 0)
                throw new ApplicationException(av_strerror(error));
            return error;
        }
    }
}
