/*
 * Static helpers that run an external ffmpeg executable, given by path, to pad, crop or rescale a
 * video into a new output file. Each method quotes the input and output paths with addQuotes,
 * builds one argument string, starts ffmpeg with no shell and no window, and blocks in
 * WaitForExit, so the calling thread waits for the whole conversion. Exceptions from starting or
 * waiting on the process are rethrown unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace RalreLor
{
    public partial class ffmpegexe
    {
        /// <summary>
        /// Wraps a path in double quotes so spaces survive as one argument, escaping inner quotes
        /// with a backslash; for example a b.mp4 becomes "a b.mp4", and null becomes "".
        /// </summary>
        public static string addQuotes(string s)
        {
            return "\"" + (s ?? "").Replace("\"", "\\\"") + "\"";
        }


        public static void AddBlackVideo(string ffmpeg,string fileName, int disW, int disH, int startW, int startH, string outputName)
        {
            try
            {
                fileName = addQuotes(fileName);
                outputName = addQuotes(outputName);

                int v = (int)(disW * disH * 24 * 3 * 0.256);
                string s = "-i " + fileName + @" -vf  pad='" + disW + ":" + disH + ":" + startW + ":" + startH + ":black'  -r 24 " + outputName + " -y";

                // pad places the input frame with its top-left at (startW, startH) on a disW by
                // disH black canvas; for example 1920, 1080, 320, 0 puts the video 320 pixels from
                // the left. The output is re-timed to 24 fps in yuv420p, and -y overwrites an
                // existing file.
                s = " -i " + fileName + @" -pix_fmt yuv420p -vf pad='" + disW + ":" + disH + ":" + startW + ":" + startH + ":black' -r 24 -strict -2 " + outputName + " -y";
                Process p = new Process();
                p.StartInfo.FileName = ffmpeg;
                p.StartInfo.Arguments = s;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;//是否不显示调用程序的窗口
                p.ErrorDataReceived += (sender, e) => { };
                p.OutputDataReceived += (sender, e) => { };
                p.Start();
                // Both redirected streams are read asynchronously and discarded so ffmpeg cannot
                // block on a full pipe while WaitForExit is waiting.
                p.BeginErrorReadLine();
                p.BeginOutputReadLine();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception)
            {
                // Bare throw rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// 视频剪切
        /// </summary>
        /// <param name="fileName">源文件</param>
        /// <param name="whxy">"宽高起始xy"</param>
        /// <param name="outputName">输出文件</param>
        public static void ClippingVideo(string ffmpeg, string fileName, string whxy, string outputName)
        {
            try
            {
                fileName = addQuotes(fileName);
                outputName = addQuotes(outputName);
                // whxy is passed straight to crop as width:height:x:y; for example "960:540:960:0"
                // keeps the top-right quarter of a 1920x1080 frame.
                string clip = "-i " + fileName + " -vf crop='" + whxy + "'  -r 24 " + outputName + " -y"+"  -threads 2";
                Process p = new Process();//建立外部调用线程
                p.StartInfo.UseShellExecute = false;//不使用系统外壳程序启动
                p.StartInfo.RedirectStandardOutput = true;//重定向输出 
                // Stderr is not redirected, so ffmpeg's log goes to the inherited error stream.
                p.StartInfo.RedirectStandardError = false;//重定向输出 
                p.StartInfo.FileName = ffmpeg;//要调用外部程序的绝对路径
                p.StartInfo.CreateNoWindow = true;//是否不显示调用程序的窗口
                p.StartInfo.Arguments = clip;//调用程序命令行参数  
                p.Exited += new EventHandler(myProcess_Exited);//程序退出时激发
                p.Start();//调用外部程序
                p.WaitForExit();//等待外部程序退出后才能往下执行
                p.Close();
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                throw;
            }
        }

        private static void myProcess_Exited(object sender, EventArgs e)
        {
            string output =(string)sender; 
            Console.WriteLine("aaaaaaaaaaaaaaaaa" );
        }

        /// <summary>
        /// 改变视频分辨率
        /// </summary>
        public static void ChangeSizeVideo(string ffmpeg, string fileName, string wh, string outputName)
        {

            try
            {
                fileName = addQuotes(fileName);
                outputName = addQuotes(outputName);

                // Converts backslashes in both quoted paths to forward slashes before they are
                // placed in the command line.
                fileName = fileName.Replace("\\", "/");
                outputName = outputName.Replace("\\", "/");
                // Only scale is applied; -y overwrites an existing output instead of asking on the
                // redirected stdin.
                string s = " -i " + fileName + " -vf scale='" + wh + "' " + outputName + " -y";
                Process p = new Process();
                p.StartInfo.FileName = ffmpeg;
                p.StartInfo.Arguments = s;
                p.StartInfo.UseShellExecute = false; //是否用系统外壳程序启动   
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;//重定向输出 
                p.StartInfo.CreateNoWindow = true; //是否显示调用程序的窗口
                p.ErrorDataReceived += (sender, e) => { };
                p.OutputDataReceived += (sender, e) => { };
                p.Start();
                // Reading both streams asynchronously keeps ffmpeg's output from filling the pipes
                // while this thread waits in WaitForExit.
                p.BeginErrorReadLine();
                p.BeginOutputReadLine();
                p.WaitForExit();
                p.Close();
            }
            catch
            {
                throw;
            }
        }
    }

}
