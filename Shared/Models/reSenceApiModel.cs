/*
 * Describes one scene of a house and user, with its item list Sci and schedule list Sch. Both
 * lists stay null until assigned. ToString builds a label from the name, house name and user
 * phone.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    public class reSenceApiModel
    {
        public int id { get; set; }
        public string name { get; set; }
        public int housebe_id { get; set; }
        public string housebe_name { get; set; }
        public int userbe_id { get; set; }
        public string userbe_phone { get; set; }
        public string createdata { get; set; }
        public string hidden { get; set; }
        public int IsUpdate { get; set; }
        public int ShortId { get; set; }
        public string sSpace1 { get; set; }
        public string sSpace2 { get; set; }
        public string sSpace3 { get; set; }
        public List<Shared.Models.reSenceItemApiModel> Sci { get; set; }
        public List<Shared.Models.reScheduleApiModel> Sch { get; set; }

        public override string ToString()
        {
            // A null part joins as empty text: name Home, house A and no phone give Home(h:A)(u:).
            return name + "(h:" + housebe_name + ")(u:" + userbe_phone + ")";
        }
    }
}
