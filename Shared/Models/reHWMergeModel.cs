/*
 * Describes one merge model for a brand. It holds a name, a Carrier byte, an FSMun byte, several
 * integer fields (head, zero, one and tail, each with yes and no, plus space and typee) and a
 * brand link.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// 创意家电模型表
    /// </summary>
    public class reHWMergeModel
    {
        public int ID { get; set; }
        public string ModelName { get; set; }
        public byte Carrier { get; set; }
        public byte FSMun { get; set; }
        public int head_yes { get; set; }
        public int head_no { get; set; }
        public int zero_yes { get; set; }
        public int zero_no { get; set; }
        public int one_yes { get; set; }
        public int one_no { get; set; }
        public int tail_yes { get; set; }
        public int tail_no { get; set; }
        public int space { get; set; }
        public int typee { get; set; }        
        /// <summary>
        /// BrandId and HWBrand name the same brand record, so when one changes the other must be
        /// updated to match.
        /// </summary>
        public int BrandId { get; set; }//创意家电外键

        public virtual reHWBrand HWBrand { get; set; }
        /// <summary>
        /// reHWKTCodeLibrary and reHWModel entries point back here through their MergeModelId.
        /// </summary>
        public virtual ICollection<reHWKTCodeLibrary> HWKTCodeLibrary { get; set; }
        public virtual ICollection<reHWModel> HWModel { get; set; }
    }
}
