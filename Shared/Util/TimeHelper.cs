/*
 * Builds timestamp strings from the local clock, measures spans between dates, turns elapsed time
 * into short Chinese phrases, and converts between local time and epoch seconds. The fixed-width
 * stamps cut or pad each part through GetStringBit, while a few builders use
 * TextHelper.AddZeroString or no padding. ConvertDateTimeInt and GetTime share one local-time
 * epoch, so a value sent through one and back through the other round-trips to within
 * floating-point precision, and ComparisonTime depends on the first.
 */
namespace Shared.Util
{
    using System;




    public static class TimeHelper
    {
        /// <summary>
        /// 获得标准时间
        /// 2020年1月10日 14:33:07
        /// def  ea 6f 0a 00
        /// 2020 01 10 14 33
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimeString()
        {
           

            // Each part is cut or padded to two characters, so the year keeps its last two digits:
            // 2020-01-10 14:33:07 gives "200110143307".
            DateTime now = System.DateTime.Now;
            return GetStringBit(now.Year.ToString(), 2)
                + GetStringBit(now.Month.ToString(), 2)
                + GetStringBit(now.Day.ToString(), 2)
                + GetStringBit(now.Hour.ToString(), 2)
                + GetStringBit(now.Minute.ToString(), 2)
                + GetStringBit(now.Second.ToString(), 2);
        }
        /// <summary>
        /// 获得标准时间
        /// 2020年1月10日 16:58:16 679
        /// def  ea 6f 0a 00
        /// 2020 01 10 14 33   
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimeString2()
        {
            // The same twelve characters plus the millisecond padded to five, so 679 ms adds
            // "00679" and the result is 17 characters long.
            DateTime now = System.DateTime.Now;
            return GetStringBit(now.Year.ToString(), 2)
                + GetStringBit(now.Month.ToString(), 2)
                + GetStringBit(now.Day.ToString(), 2)
                + GetStringBit(now.Hour.ToString(), 2)
                + GetStringBit(now.Minute.ToString(), 2)
                + GetStringBit(now.Second.ToString(), 2)
                + GetStringBit(now.Millisecond.ToString(), 5);
        }
        /// <summary>
        /// 获得标准时间
        /// 2020年1月10日 16:58:16 679
        /// def  ea 6f 0a 00
        /// 2020 01 10 14 33   
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimeString3()
        {
            // Minute, second and millisecond joined by '_', e.g. "33_07_00679".
            DateTime now = System.DateTime.Now;
            return GetStringBit(now.Minute.ToString(), 2)
                + "_"
                + GetStringBit(now.Second.ToString(), 2)
                + "_"
                + GetStringBit(now.Millisecond.ToString(), 5);
        }

        /// <summary>
        /// 获得标准时间
        /// 2020年1月10日 14:33:07
        /// def  ea 6f 0a 00
        /// 2020 01 10 14 33
        /// </summary>
        /// <returns></returns>
        public static string GetDateTimeFarmartString()
        {
            // Parts are not padded, so the length varies and different times can give the same
            // text: January 11 and November 1 both start "2020111".
            DateTime now = System.DateTime.Now;
            return now.Year.ToString() + now.Month.ToString() + now.Day.ToString() + now.Hour.ToString() + now.Minute.ToString() + now.Second.ToString();
        }
        /// <summary>
        /// HHmmss followed by the millisecond padded to four digits, so 14:33:07.679 gives
        /// "1433070679".
        /// </summary>
        public static string GetTimeFarmartString()
        {
            DateTime now = System.DateTime.Now;
            return
                TextHelper.AddZeroString(now.Hour.ToString(), 2) + TextHelper.AddZeroString(now.Minute.ToString(), 2) + TextHelper.AddZeroString(now.Second.ToString(), 2) + TextHelper.AddZeroString(now.Millisecond.ToString(),4);
        }
        /// <summary>
        /// Four-digit year, then two-digit month and day, e.g. "20200110".
        /// </summary>
        public static string GetDateString()
        {
            DateTime now = System.DateTime.Now;
            return TextHelper.AddZeroString(now.Year.ToString(),4) + TextHelper.AddZeroString(now.Month.ToString(), 2) + TextHelper.AddZeroString(now.Day.ToString(), 2);
        }

        /// <summary>
        /// 获得标准时间
        /// 2020年1月10日 14:33:07
        /// def  ea 6f 0a 00
        /// 2020 01 10 14 33
        /// </summary>
        /// <returns></returns>
        public static string GetStandardDateString()
        {
            // yyMMdd taken from GetCurrentDateTime, e.g. "200110".
            DateTime now = TimeHelper.GetCurrentDateTime();
            return TimeHelper.GetStringBit(now.Year.ToString(), 2) 
                + TimeHelper.GetStringBit(now.Month.ToString(), 2) 
                + TimeHelper.GetStringBit(now.Day.ToString(), 2);
        }
        /// <summary>
        /// 获得时
        /// </summary>
        /// <returns></returns>
        public static string GetHour()
        {
            // The hour from 0 to 23 without padding, so nine o'clock gives "9".
            DateTime now = System.DateTime.Now;
            return now.Hour.ToString();
        }
        /// <summary>
        /// Same rule as TextHelper.AddZeroString with cutting on: "7" with 2 gives "07", and "2021"
        /// gives "21" through SubString(2, 2).
        /// </summary>
        public static string GetStringBit(string s, int n)
        {
            s=s.ObjToStr();
            if (s.Length == n)
            {
                return s;
            }

            if (s.Length > n)
            {
                s = s.SubString(s.Length - n, n);
            }
            else
            {
                while (s.Length < n)
                {
                    s = "0" + s;
                }
            }

            return s;
        }
        /// <summary>
        /// Rebuilds the current time without its fraction of a second; the new DateTime has Kind
        /// Unspecified rather than Local.
        /// </summary>
        public static DateTime GetCurrentDateTime()
        {
            DateTime now = System.DateTime.Now;
            var formatDateTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            return formatDateTime;
        }
        public static DateTime GetCurrentDateTimeMill()
        { 
            return System.DateTime.Now;
        }
        /// <summary>
        /// 获得当前的时间日期
        /// </summary>
        /// <returns></returns>
        public static DateTime GetNowDateTime()
        {
            return System.DateTime.Now;
        }
        /// <summary>
        /// Times more than a day in the future give null. Because (int)TotalDays truncates toward
        /// zero, a time up to a day ahead gives totalDays 0 and a negative seconds value, which
        /// lands in the "刚刚" (just now) branch.
        /// </summary>
        public static string ToRelativeTime(this DateTime dateTime)
        {
            TimeSpan ts = DateTime.Now.Subtract(dateTime);
            int totalDays = (int)ts.TotalDays;
            int seconds = (int)ts.TotalSeconds;

            if (totalDays < 0)
            {
                return null;
            }

            // With totalDays at 0, seconds is below 86400, so one of these branches always
            // returns: 90 s gives one minute, 2000 s gives 33 minutes, 5000 s gives one hour and
            // 10000 s gives 2 hours.
            if (totalDays == 0)
            {
                if (seconds < 60)
                {
                    return "刚刚";
                }
                else if (seconds < 120)
                {
                    return "1分钟前";
                }
                else if (seconds < 3600)
                {
                    return $"{seconds / 60}分钟前";
                }
                else if (seconds < 7200)
                {
                    return "1小时前";
                }
                else if (seconds < 86400)
                {
                    return $"{seconds / 3600}小时前";
                }
            }

            // These count whole elapsed days, not calendar days: 1 gives yesterday, 2 to 6 give n
            // days, 7 to 13 one week, 14 to 30 totalDays/7 weeks (20 gives 2), 31 to 61 one month,
            // and from 62 on totalDays/31 months (100 gives 3).
            if (totalDays == 1)
            {
                return "昨天";
            }
            else if (totalDays < 7)
            {
                return $"{totalDays}天前";
            }
            else if (totalDays < 14)
            {
                return "1周前";
            }
            else if (totalDays < 31)
            {
                return $"{totalDays / 7}周前";
            }
            else if (totalDays < 62)
            {
                return "1个月前";
            }
            else
            {
                return $"{totalDays / 31}个月前";
            }
        }
        /// <summary>
        /// 时间计算
        /// </summary>
        /// <param name="Interval">日期部分：年用“yyyy”或“yy”表示；月用“m”表示；日用“d”表示；时用“h”表示；分钟用“n”表示；秒用“s”表示</param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static long DateDiff(DateInterval Interval, System.DateTime StartDate, System.DateTime EndDate)
        {
            // The span is EndDate minus StartDate, so an earlier EndDate gives a negative result.
            // Second, minute and hour truncate the totals, the other units start from whole days,
            // and an interval with no case leaves 0.
            long lngDateDiffValue = 0;
            System.TimeSpan ts = new System.TimeSpan(EndDate.Ticks - StartDate.Ticks);
            switch (Interval)
            {
                case DateInterval.Second:
                    lngDateDiffValue = (long)ts.TotalSeconds;
                    break;
                case DateInterval.Minute:
                    lngDateDiffValue = (long)ts.TotalMinutes;
                    break;
                case DateInterval.Hour:
                    lngDateDiffValue = (long)ts.TotalHours;
                    break;
                case DateInterval.Day:
                    lngDateDiffValue = (long)ts.Days;
                    break;
                case DateInterval.Week:
                    lngDateDiffValue = (long)(ts.Days / 7);
                    break;
                case DateInterval.Month:
                    // Month adds 2 days when the decimal digits of the day count contain an 8 or a
                    // 9, then divides by 30: 58 days gives 60/30 = 2, and 57 gives 1.
                    int ang = ts.Days;
                    if (((object)ang).ObjToStr().Contains("8") || ((object)ang).ObjToStr().Contains("9"))
                        ang = ang + 2;
                    lngDateDiffValue = (long)(ang / 30);
                    break;
                case DateInterval.Quarter:
                    lngDateDiffValue = (long)((ts.Days / 30) / 3);
                    break;
                case DateInterval.Year:
                    lngDateDiffValue = (long)(ts.Days / 365);
                    break;
            }
            return (lngDateDiffValue);
        }
        /// <summary>
        /// 秒数转换为分钟数（向上取整）
        /// </summary>
        /// <param name="Second"></param>
        /// <returns></returns>
        public static int SecondToMinute(int Second)
        {
            // Rounds up in decimal arithmetic: 61 gives 2, 60 gives 1 and 0 gives 0.
            decimal i = (decimal)Second / 60;
            return Convert.ToInt32(Math.Ceiling(i));
        }
        /// <summary>
        /// 计算时间的间隔--返回多长时间内的时间format
        /// </summary>
        /// <param name="DateTime1"></param>
        /// <param name="DateTime2"></param>
        /// <returns></returns>
        public static string DateDiff(DateTime DateTime1, DateTime DateTime2)
        {
            // Appends only the non-zero day, hour, minute and second parts, so 1 day, 5 minutes
            // and 3 seconds gives "1日5分3秒". A span under one second, or a negative one, leaves
            // dateDiff null.
            string dateDiff = null;
            try
            {
                TimeSpan ts = DateTime2 - DateTime1;
                if (ts.Days >= 1)
                {
                    dateDiff = dateDiff + ts.Days + "日";
                }
                if (ts.Hours >= 1)
                {
                    dateDiff = dateDiff + ts.Hours + "时";
                }
                if (ts.Minutes >= 1)
                {
                    dateDiff = dateDiff + ts.Minutes + "分";
                }
                if (ts.Seconds >= 1)
                {
                    dateDiff = dateDiff + ts.Seconds + "秒";
                }
            }
            catch
            {

            }
            return dateDiff;
        }

        /// <summary>
        /// 获得时间的时间戳
        /// </summary>
        /// <param name="DateTime1"></param>
        /// <param name="DateTime2"></param>
        /// <returns></returns>
        public static TimeSpan DateDiff2(DateTime DateTime1, DateTime DateTime2)
        {
            // Duration() makes the result the absolute difference, so the argument order does not
            // matter.
            TimeSpan ts2 = new TimeSpan(DateTime1.Ticks);
            TimeSpan ts3 = new TimeSpan(DateTime2.Ticks);
            TimeSpan ts4 = ts2.Subtract(ts3).Duration();
            return ts4;
        }
        /// <summary>
        /// 返回需要的时间的格式字符串
        /// </summary>
        /// <param name="dateTime">需要格式化的时间</param>
        /// <param name="dateMode">时间格式化类型</param>
        /// <returns></returns>
        public static string FormatDate(this DateTime dateTime, string dateMode)
        {
            // Unknown codes fall back to ToString() in the current culture. In custom formats '/'
            // and ':' are replaced by the culture's date and time separators, so codes "1", "2",
            // "5" and "8" can vary by culture.
            switch (dateMode)
            {
                case "0": return dateTime.ToString("yyyy-MM-dd");
                case "1": return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
                case "2": return dateTime.ToString("yyyy/MM/dd");
                case "3": return dateTime.ToString("yyyy年MM月dd日");
                case "4": return dateTime.ToString("MM-dd");
                case "5": return dateTime.ToString("MM/dd");
                case "6": return dateTime.ToString("MM月dd日");
                case "7": return dateTime.ToString("yyyy-MM");
                case "8": return dateTime.ToString("yyyy/MM");
                case "9": return dateTime.ToString("yyyy年MM月");
                case "10": return dateTime.ToString("yyyyMMdd"); // 主要用于生成表名       
                case "11": return dateTime.ToString("yyyyMMddHHmmss"); // 主要用于生成文件名         
                default: return dateTime.ToString();
            }
        }
        /// <summary>
        /// 生成两个时间范围内的一个时间
        /// </summary>
        /// <param name="time1"></param>
        /// <param name="time2"></param>
        /// <returns></returns>
        public static DateTime GetRandomTime(DateTime time1, DateTime time2)
        {
            //随机一个时间  
            Random ran = new Random();
            DateTime MinTime = new DateTime();
            DateTime MaxTime = new DateTime();


            // The span is time1 minus time2 in seconds, clamped to the int range, and its sign
            // decides which time is earlier; a span under one second truncates to 0 and returns
            // time1.
            System.TimeSpan ts = new System.TimeSpan(time1.Ticks - time2.Ticks);

            //计算时间差的总秒数  
            double diffSeconds = ts.TotalSeconds;


            int range = 0;
            if (diffSeconds > int.MaxValue)
            {
                range = int.MaxValue;
            }
            else if (diffSeconds < int.MinValue)
            {
                range = int.MinValue;
            }
            else
            {
                range = (int)diffSeconds;
            }

            //取随机数  
            if (range > 0)
            {
                MinTime = time2;
                MaxTime = time1;
            }
            else if (range < 0)
            {
                MinTime = time1;
                MaxTime = time2;
            }
            else
            {
                return time1;
            }

            int result = range;
            // Math.Abs(int.MinValue) throws OverflowException, so that value is replaced by
            // -int.MaxValue first.
            if (range <= int.MinValue) result = -int.MaxValue;

            // Next(n) returns 0 to n - 1, so the result is a whole number of seconds after the
            // earlier time and before the later one: time1 10:00:00 and time2 09:59:00 give a time
            // from 09:59:00 to 09:59:59. Spans longer than int.MaxValue seconds only reach that
            // far past the earlier time.
            int maxValue = ran.Next(Math.Abs(result));
            return MinTime.AddSeconds(maxValue);
        }

        /// <summary>
        /// Indexed by DayOfWeek, where Sunday is 0, so the array must stay in Sunday-first order.
        /// </summary>
        static string[] _weekdays = new string[]
            {
                        "星期日", "星期一", "星期二", "星期三",
                            "星期四", "星期五", "星期六"
            };
        /// <summary>
        /// 获得当前的星期几
        /// </summary>
        /// <returns></returns>
        public static string GetWeek()
        {
            return _weekdays[(int)System.DateTime.Now.DayOfWeek];
        }
        /// <summary>
        /// 判断时间戳与当前时间相差是否在10秒以内
        /// </summary>
        /// <param name="secret">时间戳（秒）</param>
        /// <returns></returns>
        public static bool ComparisonTime(string secret)
        {
            // True when the seconds timestamp is within 10 seconds of now in either direction,
            // with exactly 10 included; text that is not a number or does not fit a long is caught
            // and gives false.
            try
            {
                long timeStamp = Convert.ToInt64(secret);
                double now = ConvertDateTimeInt(System.DateTime.Now);
                if (Math.Abs(now - timeStamp) > 10)
                    return false;
            }
            catch (Exception er)
            {
                Console.WriteLine(er);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 时间转换为时间戳（秒）
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static double ConvertDateTimeInt(DateTime time)
        {
            // The epoch is moved to local time first, so a local-time input yields seconds since
            // the epoch, with fractions of a second kept in the double.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            double seconds = (time - startTime).TotalSeconds;
            return seconds;
        }
        /// <summary>
        /// 时间戳（秒）转换为时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime GetTime(double timeStamp)
        {
            // Adds the seconds to the same local epoch that ConvertDateTimeInt uses, so 0 gives
            // the epoch in local time.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            DateTime time = startTime.AddSeconds(timeStamp);
            return time;
        }
    }
}
