/*
 * Holds eight integer mask values as public fields, all starting at 0. They form two groups, site
 * and layer, and each group has a left, top, right and bottom value.
 */
namespace Shared.Model
{
    public class split_msk
    {
        public int SharedPrefe_MERGE_siteLeftMask = 0;
        public int SharedPrefe_MERGE_siteTopMask = 0;
        public int SharedPrefe_MERGE_siteRightMask = 0;
        public int SharedPrefe_MERGE_siteBottomMask = 0;
        public int SharedPrefe_MERGE_layerLeftMask = 0;
        public int SharedPrefe_MERGE_layerTopMask = 0;
        public int SharedPrefe_MERGE_layerRightMask = 0;
        public int SharedPrefe_MERGE_layerBottomMask = 0;
    }
}
