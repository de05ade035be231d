/*
 * Finds the native FFmpeg libraries by searching up the folder tree, then sets up FFmpeg.
 */
using System;
namespace RalreLor.helper
{
    public static class FFmpegBinariesHelper
    {
        internal static void RegisterFFmpegBinaries()
        {
            var current = Environment.CurrentDirectory;
            // The subfolder depends on process bitness, for example FFmpeg\bin\x64 for a 64-bit
            // process.
            var probe = System.IO.Path.Combine("FFmpeg", "bin", Environment.Is64BitProcess ? "x64" : "x86");

            // Tries the working directory, then each parent up to the root, and the first match
            // wins. If none exists, the loop ends with RootPath unset and nothing initialized.
            while (current != null)
            {
                var ffmpegBinaryPath = System.IO.Path.Combine(current, probe);

                if (System.IO.Directory.Exists(ffmpegBinaryPath))
                {
                    Console.WriteLine($"FFmpeg binaries found in: {ffmpegBinaryPath}");
                    // RootPath is set before Init so that the native calls that follow load from
                    // this folder.
                    FFmpeg.AutoGen.ffmpeg.RootPath = ffmpegBinaryPath;

                    FFmpegHelper.Init();
                    FFmpegHelper.LogSetting(FFmpeg.AutoGen.ffmpeg.AV_LOG_VERBOSE);

                    return;
                }


                current = System.IO.Directory.GetParent(current)?.FullName;
            }
        }
    }
}
