/* Stand-in for FFmpeg 7's libavutil (libavutil.so.59), which Debian 12 lacks: it holds only the
   log level that ScrCpyManager.Init sets through FFmpeg.AutoGen. The other FFmpeg libraries
   (avformat, avcodec, swscale) have no stand-in, so video decoding can't load. */
static int log_level = 32;

void av_log_set_level(int level)
{
    log_level = level;
}
