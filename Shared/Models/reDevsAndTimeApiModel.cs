using System;
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// Daily on period for a target, with the weekdays as child rows.
    /// </summary>
    public class reDevsAndTimeApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 设备绑定时间定时id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime starttime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endtime { get; set; }

        /// <summary>
        /// 设备绑定id
        /// </summary>
        public int devid { get; set; }

        /// <summary>
        /// 拼接绑定id
        /// </summary>
        public int mergeid { get; set; }

        /// <summary>
        /// 空间绑定id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 周几开启
        /// </summary>
        public System.Collections.Generic.List<reDevsAndWeekApiModel> devsandweek { get; set; }
    }

    /// <summary>
    /// Flat form of the on period. Weekdays are held in one byte here, not in a list of rows.
    /// </summary>
    public class reDevsOpenTimeApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 设备绑定时间定时id
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime starttime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endtime { get; set; }

        /// <summary>
        /// 设备绑定id
        /// </summary>
        public int devid { get; set; }

        /// <summary>
        /// 拼接绑定id
        /// </summary>
        public int mergeid { get; set; }

        /// <summary>
        /// 空间绑定id
        /// </summary>
        public int houseid { get; set; }

        /// <summary>
        /// 周几开启
        /// </summary>
        public byte devsandweek { get; set; }
    }

    /// <summary>
    /// One weekday linked to an on period by devandtimeid.
    /// </summary>
    public class reDevsAndWeekApiModel
    {
        /// <summary>
        /// 带有详细参数的返回实体
        /// 和时间绑定对应的周几
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 和设备时间绑定对应的id
        /// </summary>
        public int devandtimeid { get; set; }

        /// <summary>
        /// 周几开启
        /// </summary>
        public byte week { get; set; }
    }
}
