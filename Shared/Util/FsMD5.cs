/*
 * Builds and checks lowercase hex MD5 strings over UTF-8 text that starts with "htss", then a
 * serial number, then a date, a secret or a device type.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Shared.Util
{
    public class FsMD5
    {
        private static string GetStrMd5_32X(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(ConvertString)));
            t2 = t2.Replace("-", "");
            return t2.ToLower();
        }

        /// <summary>
        /// 判断密码是否正确
        /// 算法： md5("htss" + sn + Y年M月d日 + secret)
        /// </summary>
        public static bool SecretToKey(string sn, string secret, string key)
        {
            DateTime now = DateTime.Now;
            // Month and day are not zero-padded, so month 3 and day 5 append "35" after the year.
            // A key therefore matches only on that local day, and the compare is case-sensitive.
            string date = now.Year.ToString() + now.Month + now.Day;
            var ciphertext = GetStrMd5_32X("htss" + sn + date + secret);
            if (ciphertext == key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据 sn 和 device_type 生成密文
        /// </summary>
        public static string GetCiphertext(string sn,int deviceType)
        {
            // No date is mixed in, so the result stays fixed for a given sn and deviceType.
            return GetStrMd5_32X("htss" + sn + deviceType);
        }

    }


}
