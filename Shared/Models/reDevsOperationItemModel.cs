/*
 * Wraps a reDevsApiModel with an operation index. GetIsOn reads that index's 2-bit slot out of a
 * packed device value. CreatList builds one wrapper per device.
 */
using Shared.Models;
using System.Collections.Generic;

namespace Shared.Models
{
    public class reDevsOperationItemModel
    {
        public reDevsApiModel dev { get; set; }

        public int opindex { get; set; }

        public int bState { get; set; }

        public string GetName()
        {
            return "";
        }

        public string GetSeconds()
        {
            return "";
        }

        public string GetiSpaces()
        {
            return "";
        }

        /// <summary>
        /// Each wrapper starts with opindex 0 and bState 0. A null devs list makes the foreach
        /// throw a NullReferenceException.
        /// </summary>
        public static List<Models.reDevsOperationItemModel> CreatList(List<reDevsApiModel> devs)
        {
            List<Models.reDevsOperationItemModel> list = new List<Models.reDevsOperationItemModel>();
            foreach (Models.reDevsApiModel d in devs)
            {
                list.Add(new Models.reDevsOperationItemModel() { dev = d, opindex = 0 });
            }
            return list;
        }

        /// <summary>
        /// Each operation takes two bits, and any nonzero pair counts as on. For example, with
        /// devvalue 12 (binary 1100), opindex 1 gives (12 &gt;&gt; 2) &amp; 3 = 3, which is true;
        /// opindex 0 gives 12 &amp; 3 = 0, which is false.
        /// </summary>
        public bool GetIsOn(int devvalue)
        {
            // C# masks an int shift count to 5 bits, so only opindex 0 to 15 reach separate slots;
            // opindex 16 shifts by 32, which becomes 0.
            switch ((devvalue >> (2 * opindex)) & 3)
            {
                case 0:
                    return false;
                default:
                    return true;
            }
        }
    }
}
