/*
 * Turns a timestamp into a short display string relative to the current local time, and shows "-"
 * for unset or very old values.
 */
using System;

namespace Shared.Util
{
    /** 通用格式化类 */
    public class Formatter
    {
        public static string FormatFriendlyDate(DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return "-";
            }
            else
            {
                string str;
                DateTime cur = DateTime.Now;
                string format = "yyyy-MM-dd";
                // A value more than twenty years before now is treated as missing.
                if (date < DateTime.Now.AddYears(-20))
                {
                    return "-";
                }
                else
                {
                    // Both the year and the day-of-year must match, since day-of-year alone also
                    // matches that date in other years.
                    if (date.DayOfYear == cur.DayOfYear && date.Year == cur.Year)
                    {
                        str = "今天" + date.ToString("HH:mm");
                    }
                    else if (date.Date == cur.Date.AddDays(-1))
                    {
                        str = "昨天" + date.ToString("HH:mm");
                    }
                    else
                    {
                        // Every other date, including future ones, uses the full form, such as
                        // "yyyy-MM-dd 09:05".
                        str = date.ToString(format) + " " + date.ToString("HH:mm");
                    }
                    return str;
                }
            }
        }
    }
}
