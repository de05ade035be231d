/*
 * Pairs an Ip string and a Version with a DateTime FailureTime, under an id.
 */
using System;

namespace Shared.Model
{
    public class IpInfo
    {
        public int id { get; set; }
        public string Ip { get; set; }
        public string Version { get; set; }
        public DateTime FailureTime { get; set; }
    }
}
