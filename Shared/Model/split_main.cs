/*
 * Holds one merge setup as public fields: host id, total and own column and row, the IS_MASTER
 * value and a name. The int fields start at 0 and name starts as an empty string.
 */
namespace Shared.Model
{
    public class split_main
    {
        public int SharedPrefe_MERGE_HOST_ID = 0;
        public int SharedPrefe_MERGE_TOTAL_COLUMN = 0;
        public int SharedPrefe_MERGE_TOTAL_ROW = 0;
        public int SharedPrefe_MERGE_COLUMN = 0;
        public int SharedPrefe_MERGE_ROW = 0;
        public string name = string.Empty;
        public int SharedPrefe_MERGE_IS_MASTER = 0;
    }
}
