/*
 * Maps an STB state to and from its command index, which is the integer value of the Stats enum;
 * an index outside 0 to 35 returns a default-initialized model.
 */
using static Shared.Models.AppliancesModel;
using System;

namespace Shared.BLL
{
    public class STB
    {
        public static STBModel CurrentSTB;
        public static STBModel IndexToStata(int index)
        {
            STBModel stb = new STBModel();
            if (index < 0 || index > 35)
                return stb;
            
            stb.stats = (STBModel.Stats)index;
            stb.Index = index;
            return stb;
        }

        public static STBModel GetACIndex(STBModel stb)
        {
            stb.Index = (int)stb.stats;
            return stb;
        }
    }
}
