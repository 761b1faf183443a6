/*
 * Opens a media source with libavformat, picks its best video stream and opens a decoder for it,
 * optionally attached to a hardware device. TryDecodeNextFrame reads packets, skips those of other
 * streams and feeds the decoder until it yields a frame. Hardware frames are first copied into
 * system memory. Returned frames are struct copies whose buffers stay owned by the decoder's two
 * internal frames, which are unreferenced at the start of the next decode. _sync keeps decoding
 * and Dispose from overlapping. A separately locked current-frame slot and a semaphore that starts
 * at zero are exposed for handing frames to other threads.
 */
using FFmpeg.AutoGen;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NLog;

namespace ScrCpyLib
{
    public sealed unsafe class VideoStreamDecoder : IDisposable
    {
        private readonly AVCodecContext* _pCodecContext;
        private readonly AVFormatContext* _pFormatContext;
        private readonly int _streamIndex;
        private readonly AVFrame* _pFrame;
        private readonly AVFrame* _receivedFrame;
        private readonly AVPacket* _pPacket;
        private bool _disposed;
        private AVFrame _currentFrame;
        /// <summary>
        /// Guards decoding and disposal so native buffers are never freed while a decode is
        /// running.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// Protects only the _currentFrame slot, independent of the decode lock.
        /// </summary>
        private readonly object _syncFrame = new object();
        public SemaphoreSlim FrameSync => _frameSync;

        public AVFrame GetCurrentFrame() { lock (_syncFrame) { return _currentFrame; } }
        public void SetCurrentFrame(AVFrame frame) { lock (_syncFrame) { _currentFrame = frame; } }


        private readonly SemaphoreSlim _frameSync;
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();

        public string CodecName { get; }
        public System.Drawing.Size FrameSize { get; }
        public AVPixelFormat PixelFormat { get; }

        /// <summary>
        /// Opens the stream at url and its best video stream's decoder, on the hardware device
        /// type given unless it is AV_HWDEVICE_TYPE_NONE.
        /// </summary>
        public VideoStreamDecoder(string url, AVHWDeviceType hwDeviceType)
        {
            _pFormatContext = ffmpeg.avformat_alloc_context();
            _receivedFrame = ffmpeg.av_frame_alloc();
            // avformat_open_input takes a pointer to a pointer, so a local copy is passed instead
            // of the address of the readonly field.
            var pFormatContext = _pFormatContext;
            ffmpeg.avformat_open_input(&pFormatContext, url, null, null).ThrowExceptionIfError();
            ffmpeg.avformat_find_stream_info(_pFormatContext, null).ThrowExceptionIfError();
            AVCodec* codec = null;
            // av_find_best_stream both returns the stream index and fills codec with the decoder
            // to use for it.
            _streamIndex = ffmpeg.av_find_best_stream(_pFormatContext, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, &codec, 0).ThrowExceptionIfError();
            _pCodecContext = ffmpeg.avcodec_alloc_context3(codec);
            // The hardware device context has to be attached before avcodec_open2 so the decoder
            // can use it when it opens.
            if (hwDeviceType != AVHWDeviceType.AV_HWDEVICE_TYPE_NONE)
                ffmpeg.av_hwdevice_ctx_create(&_pCodecContext->hw_device_ctx, hwDeviceType, null, null, 0).ThrowExceptionIfError();
            // Copies the stream's codec parameters, such as dimensions and pixel format, into the
            // context. FrameSize and PixelFormat below are read from that context.
            ffmpeg.avcodec_parameters_to_context(_pCodecContext, _pFormatContext->streams[_streamIndex]->codecpar).ThrowExceptionIfError();
            ffmpeg.avcodec_open2(_pCodecContext, codec, null).ThrowExceptionIfError();

            CodecName = ffmpeg.avcodec_get_name(codec->id);
            FrameSize = new System.Drawing.Size(_pCodecContext->width, _pCodecContext->height);
            PixelFormat = _pCodecContext->pix_fmt;

            _pPacket = ffmpeg.av_packet_alloc();
            _pFrame = ffmpeg.av_frame_alloc();
            _frameSync = new SemaphoreSlim(0);
        }

        /// <summary>
        /// Returns false either at end of input or once disposed. Decoding errors throw instead.
        /// </summary>
        public bool TryDecodeNextFrame(out AVFrame frame)
        {
            lock (_sync)
            {
                if (_disposed) { frame = default; return false; }
                return TryDecodeNextFrameImpl(out frame);
            }
        }

        private bool TryDecodeNextFrameImpl(out AVFrame frame)
        {
            // Unreferencing both frames releases the previous call's buffers, so any frame handed
            // out earlier becomes invalid here.
            ffmpeg.av_frame_unref(_pFrame);
            ffmpeg.av_frame_unref(_receivedFrame);

            var error = 0;
            do
            {
                try
                {
                    do
                    {
                        ffmpeg.av_packet_unref(_pPacket);
                        error = ffmpeg.av_read_frame(_pFormatContext, _pPacket);
                        // At end of input the frame handed back is the just-unreferenced _pFrame,
                        // and the result is false.
                        if (error == ffmpeg.AVERROR_EOF) { frame = *_pFrame; return false; }
                        error.ThrowExceptionIfError();
                    } while (_pPacket->stream_index != _streamIndex);

                    ffmpeg.avcodec_send_packet(_pCodecContext, _pPacket).ThrowExceptionIfError();
                }
                finally
                {
                    // The decoder keeps its own reference to the packet's data, so the packet can
                    // be released after each send, even when the send throws.
                    ffmpeg.av_packet_unref(_pPacket);
                }

                error = ffmpeg.avcodec_receive_frame(_pCodecContext, _pFrame);
            } while (error == ffmpeg.AVERROR(ffmpeg.EAGAIN));
            error.ThrowExceptionIfError();

            // With a hardware device the decoded frame lives in device memory and is copied into
            // _receivedFrame for CPU access.
            if (_pCodecContext->hw_device_ctx != null)
            {
                ffmpeg.av_hwframe_transfer_data(_receivedFrame, _pFrame, 0).ThrowExceptionIfError();
                frame = *_receivedFrame;
            }
            else
            {
                frame = *_pFrame;
            }



            return true;
        }

        public IReadOnlyDictionary<string, string> GetContextInfo()
        {
            AVDictionaryEntry* tag = null;
            var result = new Dictionary<string, string>();
            // An empty key with AV_DICT_IGNORE_SUFFIX matches every entry, and passing the
            // previous tag continues the walk until av_dict_get returns null.
            while ((tag = ffmpeg.av_dict_get(_pFormatContext->metadata, "", tag, ffmpeg.AV_DICT_IGNORE_SUFFIX)) != null)
            {
                var key = Marshal.PtrToStringAnsi((IntPtr)tag->key);
                var value = Marshal.PtrToStringAnsi((IntPtr)tag->value);
                result.Add(key, value);
            }

            return result;
        }

        public void Dispose()
        {

            lock (_sync)
            {
                // Holding _sync means a decode in progress finishes before anything is freed. The
                // free functions need pointer-to-pointer arguments, hence the local copies.
                if (_disposed) { return; }
                var frame = _pFrame;
                ffmpeg.av_frame_free(&frame);
                var receivedFrame = _receivedFrame;
                ffmpeg.av_frame_free(&receivedFrame);
                var packet = _pPacket;
                ffmpeg.av_packet_free(&packet);
                var codecContext = _pCodecContext;
                ffmpeg.avcodec_free_context(&codecContext);
                var formatContext = _pFormatContext;
                ffmpeg.avformat_close_input(&formatContext);
                _frameSync?.Dispose();
                _disposed = true;
                _log.Trace($"Vsd disposed");
            }
        }


    }
}
