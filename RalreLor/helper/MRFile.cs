/*
 * Reads a whole file into a byte array and returns null when the path does not exist.
 */
using System;
using System.IO;

namespace RalreLor.helper
{
    public class MRFile
    {
        /// <summary>
        /// 获取文件二进制流
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public static byte[] GetFileData(string fileUrl)
        {
            if (!File.Exists(fileUrl))
            {
                return null;
            }
            FileStream UFileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read);
            try
            {
                // The buffer is sized from the stream length and filled by a single Read call.
                byte[] UByte = new byte[UFileStream.Length];
                UFileStream.Read(UByte, 0, (int)UFileStream.Length);
                return UByte;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The stream is closed whether the read succeeds or throws, and any exception is
                // rethrown to the caller.
                if (UFileStream != null)
                {
                    UFileStream.Close();
                }
            }
        }
    }
}
