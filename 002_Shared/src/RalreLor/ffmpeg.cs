using System;
using System.Diagnostics;
using System.IO;

namespace RalreLor
{
    public class ffmpeg
    {
        /// <summary>
        /// 截取视频片段,并转码存储
        /// </summary>
        /// <param name="ffmpeg">ffmpeg.exe文件路径</param>
        /// <param name="fileName">视频文件</param>
        /// <param name="BitRate">转码比特</param>
        /// <param name="sizeOfImg">图片大小</param>
        /// <param name="imgFile">保存的文件地址</param>
        /// <returns>保存的文件,出错时为错误信息</returns>
        public static string CatchImg(string ffmpeg,string fileName, string BitRate, string sizeOfImg, string startTime,string endTime, string imgFile, ref int time)
        {
            string wh = sizeOfImg.Replace("*", ":");
            // The requested size is always replaced by a fixed 5200:5200 scale.
            wh = "5200:5200";
            string fps = "24";
            try
            {
                string at = "";
                // fileName and imgFile are not quoted here, so paths with spaces split into
                // separate arguments.
                string cacthImg = " -i " + fileName + " -ss " + startTime + " -t " + endTime + " -r " + fps + "  -c:v libx264 -strict -2 -b " + BitRate + "  -vf scale='" + wh + "',setsar=1/1  " + imgFile;
                Process p = new Process();//建立外部调用线程
                p.StartInfo.UseShellExecute = false; //不使用系统外壳程序启动
                p.StartInfo.RedirectStandardOutput = true;//重定向输出 
                p.StartInfo.RedirectStandardError = true;//重定向输出 
                p.StartInfo.FileName = ffmpeg;//要调用外部程序的绝对路径
                p.StartInfo.CreateNoWindow = true;//是否不显示调用程序的窗口
                p.StartInfo.Arguments = cacthImg;//调用程序命令行参数  
                p.Start();//调用外部程序
                StreamReader sr1 = p.StandardError;//获取的执行详细信息
                // Waits at most one second; ReadToEnd then blocks until ffmpeg closes stderr.
                p.WaitForExit(1000);//等待外部程序退出,传入等待时间
                string last = sr1.ReadToEnd();
                DateTime _t;
                if (!string.IsNullOrEmpty(last))
                {
                    // Takes as many characters after "Duration: " as startTime has, so both must
                    // use the same hh:mm:ss layout for the compare below.
                    last = last.Substring(last.IndexOf("Duration: ") + "Duration: ".Length, startTime.Length);

                    // Ordinal-style string compare works only because both values are fixed-width
                    // zero-padded times, e.g. "00:01:30" < "00:02:00".
                    int res = string.Compare(last, endTime);
                    //我们先看是否文件中需要的时间段足够
                    if (res == -1)
                    {//end>last 只能截取last这个时间
                        at = last;
                    }
                    else
                    {
                        at = endTime;
                    }
                }
                // With no stderr output, at stays empty and Convert.ToDateTime throws, which
                // returns the message instead of a path.
                _t = Convert.ToDateTime(at);
                // Example: 00:02:05 gives 0*3600 + 2*60 + 5 = 125 seconds.
                time = Convert.ToInt32(_t.Hour) * 3600 + Convert.ToInt32(_t.Minute)*60 + Convert.ToInt32(_t.Second);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            // An empty string means ffmpeg produced no file; errors return the exception message
            // instead.
            if (File.Exists(imgFile))
            {
                return imgFile;
            }
            else
                return "";
        }

        public static string addQuotes(string s)
        {
            // Wraps the value in double quotes and escapes inner quotes; null becomes "".
            return "\"" + (s ?? "").Replace("\"", "\\\"") + "\"";
        }


        /// <summary>
        /// Pads the source onto a disW x disH black canvas with its top-left corner at (startW,
        /// startH); the canvas must be at least srcW + startW by srcH + startH.
        /// </summary>
        public static void AddBlackVideo(string ffmpeg,string fileName,int srcW, int srcH, int disW, int disH, int startW, int startH, string outputName)
        {
            try
            {
                fileName = addQuotes(fileName);
                outputName = addQuotes(outputName);

                int v = (int)(disW * disH * 24 * 3 * 0.256);
                string s = "-i " + fileName + @" -vf  pad='" + disW + ":" + disH + ":" + startW + ":" + startH + ":black'  -r 24 " + outputName + " -y";

                // The second assignment is the one used; yuv420p keeps the output playable by
                // common H.264 decoders.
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
                // Both streams are drained asynchronously so a full pipe cannot stall ffmpeg
                // before WaitForExit returns.
                p.BeginErrorReadLine();
                p.BeginOutputReadLine();
                p.WaitForExit();
                p.Close();
            }
            catch (Exception)
            {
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
                // whxy is passed to crop as given, in ffmpeg's w:h:x:y order.
                string clip = "-i " + fileName + " -vf crop='" + whxy + "'  -r 24 " + outputName + " -y"+"  -threads 2";
                Process p = new Process();//建立外部调用线程
                p.StartInfo.UseShellExecute = false;//不使用系统外壳程序启动
                p.StartInfo.RedirectStandardOutput = true;//重定向输出 
                p.StartInfo.RedirectStandardError = false;//重定向输出 
                p.StartInfo.FileName = ffmpeg;//要调用外部程序的绝对路径
                p.StartInfo.CreateNoWindow = true;//是否不显示调用程序的窗口
                p.StartInfo.Arguments = clip;//调用程序命令行参数  
                // EnableRaisingEvents is not set, so this handler is not raised.
                p.Exited += new EventHandler(myProcess_Exited);//程序退出时激发
                p.Start();//调用外部程序
                p.WaitForExit();//等待外部程序退出后才能往下执行
                p.Close();
            }
            catch (Exception ex)
            {
                // Any failure is swallowed; callers see no sign the crop did not happen.
                string s = ex.Message;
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
        public static void ChangeSizeVideo(string ffmpeg, string fileName,  string startTime, string endTime, string frame, string BitRate, string wh, string outputName)
        {

            try
            {
                fileName = addQuotes(fileName);
                outputName = addQuotes(outputName);

                // Backslashes become forward slashes so Windows paths pass through ffmpeg
                // unchanged.
                fileName = fileName.Replace("\\", "/");
                outputName = outputName.Replace("\\", "/");
                // startTime, endTime, frame and BitRate are not used; only scale is applied, and
                // without -y an existing output makes ffmpeg wait on its redirected stdin.
                string s = " -i " + fileName + " -vf scale='" + wh + "' " + outputName;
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
                p.BeginErrorReadLine();
                p.BeginOutputReadLine();
                p.WaitForExit();
                p.Close();
            }
            catch
            { }
        }
    }

}
