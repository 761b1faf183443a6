/*
 * Converts decoded frames from one fixed size and pixel format to another with libswscale, set up
 * once in the constructor. Every Convert call scales into the same destination frame it owns. It
 * returns a shallow AVFrame that copies only the data pointers, line sizes and dimensions. So each
 * call overwrites the pixels returned by the previous call, and the returned pointers must not be
 * used after Dispose.
 */
using FFmpeg.AutoGen;
using System;

namespace ScrCpyLib
{
    public sealed unsafe class VideoFrameConverter : IDisposable
    {
        private readonly System.Drawing.Size _destinationSize;
        private readonly SwsContext* _swsContext;
        private readonly AVFrame* _convertedFrame;
        private bool _disposed;

        /// <summary>
        /// Both sizes and formats are fixed for the converter's lifetime, so Convert must only be
        /// given frames that match sourceSize and sourcePixelFormat.
        /// </summary>
        public VideoFrameConverter(System.Drawing.Size sourceSize, AVPixelFormat sourcePixelFormat, System.Drawing.Size destinationSize, AVPixelFormat destinationPixelFormat)
        {


            _destinationSize = destinationSize;
            _swsContext = ffmpeg.sws_getContext(sourceSize.Width, sourceSize.Height, sourcePixelFormat, destinationSize.Width, destinationSize.Height, destinationPixelFormat, ffmpeg.SWS_FAST_BILINEAR, null, null, null);
            if (_swsContext == null) throw new ApplicationException("Could not initialize the conversion context.");

            _convertedFrame = ffmpeg.av_frame_alloc();
            _convertedFrame->format = (int)destinationPixelFormat;
            _convertedFrame->width = destinationSize.Width;
            _convertedFrame->height = destinationSize.Height;
            // Alignment 0 lets FFmpeg choose the buffer alignment for the destination format.
            if (ffmpeg.av_frame_get_buffer(_convertedFrame, 0) != 0) { throw new ApplicationException("Failed to allocate buffers for frame"); }

        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            // The frame is freed before the scaling context, and the _disposed flag makes a second
            // Dispose a no-op.
            if (_convertedFrame != null) { fixed (AVFrame** ptr = &_convertedFrame) { ffmpeg.av_frame_free(ptr); } }
            if (_swsContext != null) { ffmpeg.sws_freeContext(_swsContext); }
        }

        public AVFrame Convert(AVFrame sourceFrame)
        {
            // After disposal this returns an all-zero frame with null data pointers rather than
            // touching freed memory.
            if (_disposed) return default(AVFrame);
            // Scales the whole picture as one slice, from row 0 to sourceFrame.height.
            ffmpeg.sws_scale(_swsContext, sourceFrame.data, sourceFrame.linesize, 0, sourceFrame.height, _convertedFrame->data, _convertedFrame->linesize);
            var data = new byte_ptrArray8();
            var linesize = new int_array8();
            data.UpdateFrom(_convertedFrame->data);
            linesize.UpdateFrom(_convertedFrame->linesize);
            return new AVFrame { data = data, linesize = linesize, width = _destinationSize.Width, height = _destinationSize.Height };
        }
    }
}
