/*
 * Groups a set of reCodeLibrary entries under the MergeModelId they belong to.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// 该类用于转换JSON类型，用于保存创意家电类型
    /// </summary>
    public class reCodeLibraryList
    {
        public int MergeModelId { get; set; }
        public virtual ICollection<reCodeLibrary> CodeLibrary { get; set; }
    }
}
