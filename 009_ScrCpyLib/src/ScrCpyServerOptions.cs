/*
 * Builds the key=value argument string passed to scrcpy-server.jar from ScrCpyOptions. Enum member
 * names are written out as option names, so renaming a member changes what the server receives.
 * Each key can be added only once, because Add uses Dictionary.Add, which throws on a duplicate;
 * max_size alone is set through the indexer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ScrCpyLib
{
    /// <summary>
    /// Параметры для запуска ScrCpy-Server.jar
    /// </summary>
    class ScrCpyServerOptions
    {
        /// <summary>
        /// Ключи параметров
        /// </summary>
        [Obfuscation(Exclude = true, ApplyToMembers = true)]
        enum Keys
        {
            log_level,
            max_size,
            video_bit_rate,
            max_fps,
            lock_video_orientation,
            tunnel_forward,
            crop,
            send_frame_meta,
            send_device_meta,
            send_dummy_byte,
            raw_stream,
            control,
            display_id,
            show_touches,
            stay_awake,
            video_codec_options,
            video_encoder,
            power_off_on_close,
            clipboard_autosync,
            downsize_on_error,
            redirect_to_zennodroid,
            use_mjpeg_capture,
            input_mode,
            audio,
            video
        }

        /// <summary>
        /// Битрэйт
        /// </summary>
        const int BITRATE = 8000000;
        readonly Dictionary<Keys, string> _dict = new Dictionary<Keys, string>();

        /// <param name="scrCpyOptions">Параметры ScrCpy</param>
        public ScrCpyServerOptions(ScrCpyOptions scrCpyOptions)
        {
            // Without capture, only video=False is set and MaxFps is ignored; with capture, a
            // positive MaxFps adds max_fps.
            if (!scrCpyOptions.UseCapture)
                Add(Keys.video, false);
            else if (scrCpyOptions.MaxFps > 0)
                Add(Keys.max_fps, scrCpyOptions.MaxFps);
            setCaptureQuality(scrCpyOptions.CaptureScreenQuality);
            Add(Keys.video_bit_rate, BITRATE);//8Мб
            Add(Keys.raw_stream, true);
            Add(Keys.clipboard_autosync, false);
            Add(Keys.downsize_on_error, false);
            Add(Keys.redirect_to_zennodroid, true);
            Add(Keys.input_mode, 2);//Флаг режима ввода данных (1-SDLEvents, 2-ADB)
            Add(Keys.audio, false);//Звук должен передоваться отдельно, чтобы не путать с видео.
        }
        /// <summary>
        /// Integer arithmetic maps quality 0..10 linearly onto 640..1920: quality 5 gives 640 +
        /// 1280*5/10 = 1280, and quality 3 gives 640 + 3840/10 = 1024.
        /// </summary>
        private void setCaptureQuality(int quality)
        {
            //quality: min - 640, max - 1920
            //b * q / 10 + a
            //a = 640
            //b = 1920 - a
            var maxSize = 640 + (1920 - 640) * quality / 10;
            // Uses the indexer rather than Add, so this is the one key that can be overwritten.
            _dict[Keys.max_size] = maxSize.ToString();
        }

        public override string ToString()
        {
            // Pairs are joined by single spaces, with bools written as True or False, e.g.
            // raw_stream=True and input_mode=2.
            return string.Join(" ", _dict.Select(pair => $"{pair.Key}={pair.Value}"));
        }

        void Add(Keys key, bool value)
        {
            _dict.Add(key, value.ToString());
        }

        void Add(Keys key, string value)
        {
            _dict.Add(key, value);
        }

        void Add(Keys key, int value)
        {
            _dict.Add(key, value.ToString());
        }
    }
}
