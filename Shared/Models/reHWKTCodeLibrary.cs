/*
 * Holds one code entry for a merge model: the raw CodeValue bytes, an instructionsID, a Functionss
 * string and a Code.
 */
namespace Shared.Models
{
    /// <summary>
    /// 创意家电空调库
    /// </summary>
    public class reHWKTCodeLibrary
    {
        public int ID { get; set; }
        public byte[] CodeValue { get; set; }
        public int instructionsID { get; set; }
        public string Functionss { get; set; }
        /// <summary>
        /// 代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 手机，模块型号--外键
        /// </summary>
        public int MergeModelId { get; set; }

        /// <summary>
        /// This should point to the same record that MergeModelId names; nothing in this class
        /// keeps the two in step.
        /// </summary>
        public virtual reHWMergeModel HWMergeModel { get; set; }
    }
}
