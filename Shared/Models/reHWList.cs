/*
 * Sits at the top of the lists: HWType, then Brand, then HWMergeModel, then code library and model
 * entries.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// 创意家电列表
    /// </summary>
    public class reHWList
    {
        public virtual ICollection<reHWApplicationType> HWType { get; set; }
    }
}
