/*
 * Shares a house with a mobile or email, giving the expiry time as a string.
 */
using Shared.Models;

namespace Shared.Models
{
    public class reShareApiModel
    {
        public int       houseid       { get; set; }
        public string    sharetomobile { get; set; }
        public string    sharetoemail  { get; set; }
        public string    expiretime    { get; set; }
    }
}
