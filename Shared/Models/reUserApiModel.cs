/*
 * Describes a user by id, name, mobile and ismale, with a list of houses that is null until set.
 */
using Shared.Models;
using System.Collections.Generic;

namespace Shared.Models
{
    public class reUserApiModel
    {
        public int id { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public bool ismale { get; set; }
        public List<reHouseApiModel> houses { get; set; }
    }
}
