/*
 * Groups the brands that fall under one AppliancesModel.Type.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    /// <summary>
    /// 家电类型
    /// </summary>
    public class reHWApplicationType
    {
        public AppliancesModel.Type ApplicationType { get; set; }

        public virtual ICollection<reHWBrand> Brand { get; set; }
    }
}
