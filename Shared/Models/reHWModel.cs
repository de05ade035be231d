namespace Shared.Models
{
    /// <summary>
    /// 创意家电型号
    /// </summary>
    public class reHWModel
    {
        /// <summary>
        /// Single appliance model name mapped onto a shared merged model, so many names can share
        /// one code set.
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 合并型号名称
        /// </summary>
        public string MergeModelName { get; set; }

        /// <summary>
        /// 外键-合并表ID
        /// </summary>
        public int MergeModelId { get; set; }

        public virtual reHWMergeModel HWMergeModel { get; set; }

    }
}
