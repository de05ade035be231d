/*
 * Describes one clock schedule tied to a house, a user and a scene, each carried by id and by a
 * display name.
 */
namespace Shared.Models
{
    /// <summary>
    /// 对应 D_ClockSchedule 表
    /// </summary>
    public class reScheduleApiModel
    {
        public int id { get; set; }
        public string name { get; set; }
        public int housebe_id { get; set; }
        public string housebe_name { get; set; }
        public int user_id { get; set; }
        public string user_nickname { get; set; }
        public int scence_id { get; set; }
        public string scence_name { get; set; }
        /// <summary>
        /// enable is a string and not a bool, so its text values are interpreted by the reader.
        /// </summary>
        public string enable { get; set; }
        public string createdata { get; set; }

        /// <summary>
        /// settletime, dailytime and createdata are all strings; any parsing into dates or times is
        /// left to the caller.
        /// </summary>
        public string settletime { get; set; }
        public string dailytime { get; set; }
        /// <summary>
        /// Seven separate flags, daily1 to daily7, are kept here instead of a single bit field; any
        /// combination can be set.
        /// </summary>
        public bool daily1 { get; set; }
        public bool daily2 { get; set; }
        public bool daily3 { get; set; }
        public bool daily4 { get; set; }
        public bool daily5 { get; set; }
        public bool daily6 { get; set; }
        public bool daily7 { get; set; }
    }
}
