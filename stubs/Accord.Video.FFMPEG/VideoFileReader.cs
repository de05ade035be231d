// Stands in for Accord.Video.FFMPEG.VideoFileReader (the library is served by no package registry
// here): only the members the program calls, read from the file with Debian's ffprobe.
using System.Diagnostics;
using System.IO;

namespace Accord.Video.FFMPEG
{
    public class VideoFileReader
    {
        public int Width { get; private set; }
        public int Height { get; private set; }
        /// <summary>Bits per second of the video stream (of the whole file when the stream has none).</summary>
        public int BitRate { get; private set; }

        public void Open(string fileName)
        {
            // The program hands Windows paths; here they are read with slashes.
            ProcessStartInfo psi = new ProcessStartInfo("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height,bit_rate:format=bit_rate -of default=nw=1 \"" + fileName.Replace('\\', '/') + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new IOException("Cannot open the file: " + fileName);
                foreach (string line in output.Split('\n'))
                {
                    string[] kv = line.Trim().Split('=');
                    int.TryParse(kv.Length == 2 ? kv[1] : "", out int n);
                    if (kv[0] == "width") Width = n;
                    else if (kv[0] == "height") Height = n;
                    else if (kv[0] == "bit_rate" && BitRate == 0) BitRate = n;
                }
            }
        }

        /// <summary>The numbers are read at Open and no file stays open, so there is nothing to release.</summary>
        public void Close()
        {
        }
    }
}
