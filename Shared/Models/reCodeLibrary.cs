/*
 * Holds one code entry: its ushort Length (0 to 65535) and instructionsID.
 */
namespace Shared.Models
{
    /// <summary>
    /// 该类用于转换JSON类型，用于保存创意家电类型
    /// </summary>
    public class reCodeLibrary
    {
        public ushort Length { get; set; }
        public int instructionsID { get; set; }
    }
}
