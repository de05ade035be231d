/*
 * Describes one brand and the merge models under it. Here BrandType is a byte, so it holds only 0
 * to 255, while reBrandViewModel uses an int.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    public class reHWBrand
    {
        public int ID { get; set; }
        public byte BrandType { get; set; }
        public string BrandName { get; set; }
        public string Text { get; set; }
        public virtual ICollection<reHWMergeModel> HWMergeModel { get; set; }
    }
}
