using System;
using System.IO;

namespace RalreLor
{
    public class MrLog
    {
        /// <summary>
        /// Appends a timed line to log/&lt;type&gt;/&lt;name&gt;.txt under the working folder, e.g. ("http", "socket", text).
        /// </summary>
        public void PrintLog(string type, string name, string text)
        {
            try
            {
                string dir = Path.Combine(Directory.GetCurrentDirectory(), "log", type);
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, name + ".txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + "\r\n");
            }
            catch (Exception)
            {
                //写日志失败不影响收发
            }
        }
    }
}
