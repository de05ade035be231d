/*
 * Maps a TV state to and from its command index, which is the integer value of the Stats enum; an
 * index outside 0 to 35 returns a default-initialized model.
 */
using static Shared.Models.AppliancesModel;
using System;

namespace Shared.BLL
{
    public class TV
    {
        public static TVModel CurrentTV;
        public static TVModel IndexToStata(int index)
        {
            TVModel tv = new TVModel();
            if (index < 0 || index > 35)
                return tv;

            tv.stats = (TVModel.Stats)index;
            tv.Index = index;
            return tv;
        }

        public static TVModel GetACIndex(TVModel tv)
        {
            tv.Index = (int)tv.stats;
            return tv;
        }
    }
}
