/*
 * Maps a TVN state to and from its command index, which is the integer value of the Stats enum; an
 * index outside 0 to 31 returns a default-initialized model.
 */
using static Shared.Models.AppliancesModel;
using System;

namespace Shared.BLL
{
    public class TVN
    {
        public static TVNModel CurrentTVN;
        public static TVNModel IndexToStata(int index)
        {
            TVNModel tvn = new TVNModel();
            if (index < 0 || index > 31)
                return tvn;

            tvn.stats = (TVNModel.Stats)index;
            tvn.Index = index;
            return tvn;
        }

        public static TVNModel GetACIndex(TVNModel tvn)
        {
            tvn.Index = (int)tvn.stats;
            return tvn;
        }
    }
}
