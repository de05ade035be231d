/*
 * Maps an AP state to and from its command index, which is just the integer value of the Stats
 * enum, and packs an id and an index into 8 bytes.
 */
using static Shared.Models.AppliancesModel;
using System;
using System.Text;

namespace Shared.BLL
{
    public class AP
    {
        public static APModel CurrentAP;
        public static APModel IndexToStata(int index)
        {
            APModel ap = new APModel();
            // An index outside 0 to 12 returns a default-initialized model instead of null, unlike
            // AC.IndexToStata.
            if (index < 0 || index > 12)
                return ap;
            
            ap.stats = (APModel.Stats)index;
            ap.Index = index;
            return ap;
        }

        public static APModel GetACIndex(APModel ap)
        {
            ap.Index = (int)ap.stats;
            return ap;
        }

        public static byte[] PackagesAlt(int MerageId, int Index)
        {

            byte[] ba = new byte[8];
            Array.Copy(BitConverter.GetBytes(MerageId), 0, ba, 0, 4);
            Array.Copy(BitConverter.GetBytes(Index), 0, ba, 4, 4);
            return ba;
        }
    }
}
