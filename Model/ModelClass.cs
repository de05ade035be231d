/*
 * Holds a process-wide login flag that starts at -1 and is set from outside, and lets callers poll
 * it for up to about three seconds until it leaves -1. Instance helpers write image bytes to a
 * file and append timestamped entries to a text log.
 */
using System;
using System.IO;

namespace Model
{
    public class ModelClass
    {
        /// <summary>
        /// -1 is the only value GetUserIsLogin treats as still pending; any other value is returned
        /// as soon as it is seen.
        /// </summary>
        static int _IsLoginFlag = -1;

        public static int IsLogin
        {
            get
            {
                return _IsLoginFlag;
            }
            set
            {
                _IsLoginFlag = value;
            }
        }

        public static int GetUserIsLogin()
        {
            int iCount = 0;
            int iIsLogin = ModelClass.IsLogin;
            // At most 6 sleeps of 500 ms, so a caller blocks for about 3 seconds at most and gets
            // -1 if nothing set the flag by then.
            while (iIsLogin == -1 && iCount < 6)
            {
                System.Threading.Thread.Sleep(500);
                iCount++;
                iIsLogin = ModelClass.IsLogin;
            }
            return iIsLogin;
        }

        #region 写JPG文件
        /// <summary>
        /// 写JPG文件
        /// </summary>
        /// <param name="sFilePath">图片路径和名称</param>
        /// <param name="photoBytes">图片字节码</param>
        public void WriteJpg(string sFilePath, byte[] photoBytes)
        {
            if (!File.Exists(sFilePath))//如果该文件不存在则创建
            {
                // A new file gets the buffer minus its first 8 bytes, so photoBytes must hold at
                // least 8 bytes or the count goes negative and Write throws; the file is closed
                // either way.
                using (FileStream fsSourceSpace = new FileStream(sFilePath, FileMode.Create))
                {
                    fsSourceSpace.Write(photoBytes, 8, photoBytes.Length - 8);
                    fsSourceSpace.Close();
                }
            }
            else//如果文件已经存在则追加到该文件
            {
                // An existing file gets the whole buffer appended, including the first 8 bytes
                // that a new file skips.
                using (FileStream fsSourceSpace = new FileStream(sFilePath, FileMode.Append))
                {
                    fsSourceSpace.Write(photoBytes, 0, photoBytes.Length);
                    fsSourceSpace.Close();
                }
            }
        }


        #endregion
        #region 记录Log文件
        /// <summary>
        /// 记录Log文件
        /// </summary>
        /// <param name="sFilePath">文件路径</param>
        /// <param name="sFileName">文件名称</param>
        /// <param name="sData">日志信息</param>
        public void WriteLog(string sFilePath, string sFileName, string sData)
        {
            // The parts are joined with no separator, so sFilePath needs a trailing one: "logs\" +
            // "a.txt" gives "logs\a.txt", but "logs" + "a.txt" gives "logsa.txt".
            string sFilePathAndName = sFilePath + sFileName;
            if (!Directory.Exists(sFilePath))
                Directory.CreateDirectory(sFilePath);
            StreamWriter SW;
            if (!File.Exists(sFilePathAndName))
                SW = File.CreateText(sFilePathAndName);
            else
                SW = File.AppendText(sFilePathAndName);
            SW.WriteLine(sData);
            // Counts UTF-16 characters of sData, not bytes written.
            SW.WriteLine("Data length:" + sData.Length);
            SW.WriteLine("[system   time]:   " + System.DateTime.Now.ToString());
            SW.WriteLine("//////////////////////////////////////////////////////////////////////////////");
            SW.WriteLine("");
            SW.Close();
        }
        #endregion



    }
}
