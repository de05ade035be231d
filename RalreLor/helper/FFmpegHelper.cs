/*
 * Wraps FFmpeg's global setup. Init registers devices and the network layer, and LogSetting sends
 * FFmpeg log lines to the console in yellow at a chosen level.
 */
using FFmpeg.AutoGen;
using System;
using System.Runtime.InteropServices;

namespace RalreLor.helper
{
    public static class FFmpegHelper
    {
        public static void Init()
        {
            ffmpeg.avdevice_register_all();           //这两行必须加
            ffmpeg.avformat_network_init();
        }
        // Held here so that the collector does not free the delegate that native code calls.
        private static av_log_set_callback_callback logCallback;
        public static unsafe void LogSetting(int loglevel)
        {
            ffmpeg.av_log_set_level(loglevel);
            logCallback = (p0, level, format, vl) =>
            {
                // FFmpeg levels rise with verbosity, so messages above the current level are
                // dropped.
                if (level > ffmpeg.av_log_get_level()) return;

                var lineSize = 1024;
                // Each message is formatted into a 1024-byte stack buffer, and longer lines are
                // cut to fit.
                var lineBuffer = stackalloc byte[lineSize];
                var printPrefix = 1;
                ffmpeg.av_log_format_line(p0, level, format, vl, lineBuffer, lineSize, &printPrefix);
                var line = Marshal.PtrToStringAnsi((IntPtr)lineBuffer);
                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.Write(line);
                Console.ResetColor();
            };
            ffmpeg.av_log_set_callback(logCallback);
        }
    }
}
