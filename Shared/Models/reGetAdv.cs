/*
 * Carries a list of reAdvImgApiModel entries in the public advs field, which is null until set.
 */
using System.Collections.Generic;
using Shared.Models;

namespace Shared.Models
{
    public class reGetAdv
    {
        public List<reAdvImgApiModel> advs;
    }
}
