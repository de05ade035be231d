/*
 * Holds a single bRead flag, which starts as false.
 */
using Shared;

namespace Shared.Models
{
    public class cZBDeviceItem
    {
        public bool bRead = false;
    }
}
