/*
 * Lists one brand's ID, type, name and text, along with its AppliancesModel.Type.
 */
using System;

namespace Shared.Models
{
    public class reBrandViewModel
    {
        public int ID { get; set; }
        public int BrandType { get; set; }
        public string BrandName { get; set; }
        public string Text { get; set; }
        public AppliancesModel.Type ApplicationType { get; set; }
    }
}
