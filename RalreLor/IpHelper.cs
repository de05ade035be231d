using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RalreLor
{
    public class IpHelper
    {
        public static List<string> ipList = new List<string>();

        /// <summary>
        /// Adds to ipList the hosts the system's neighbour (ARP) table already knows; sends nothing.
        /// </summary>
        public void EnumComputers()
        {
            try
            {
                // IP address  HW type  Flags  HW address  Mask  Device; flags 0x0 = incomplete
                foreach (string line in File.ReadAllLines("/proc/net/arp").Skip(1))
                {
                    string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length > 2 && f[2] != "0x0")
                        ipList.Add(f[0]);
                }
            }
            catch (Exception)
            {
                //没有邻居表时列表不变
            }
        }
    }
}
