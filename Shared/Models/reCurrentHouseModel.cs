/*
 * Carries a single integer, currenthouse, used as a request or response body.
 */
using Shared.Models;

namespace Shared.Models
{
    public class reCurrentHouseModel
    {
        public int currenthouse { get; set; }
    }
}
