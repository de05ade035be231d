/*
 * Describes one operation inside a scene: its device, its eTarget, and a value held in the bool
 * bval, int ival or string sval field.
 */
using System;

namespace Shared.Models
{
    public class reSenceItemApiModel
    {
        public int id { get; set; }
        public int scence_id { get; set; }
        public string scence_name { get; set; }
        public int op_id { get; set; }
        public string op_name { get; set; }
        public int dev_id { get; set; }
        public eTarget op_target { get; set; }
        public bool bval { get; set; }
        public int ival { get; set; }
        public string sval { get; set; }
        public DateTime dSendTime { get; set; }
        /// <summary>
        /// dSendTime and bSendIndex are a DateTime and a byte, so the index wraps after 255 if it
        /// is incremented unchecked.
        /// </summary>
        public byte bSendIndex { get; set; }
    }
}
