/*
 * Wraps one IpPlusModel in data, together with the reply's code, msg, queried ip, coordsys and
 * charge flag.
 */
namespace Shared.Model
{
    public class IpPlusResult
    {
        public string code { get; set; }
        public IpPlusModel data { get; set; }
        public bool charge { get; set; }
        public string msg { get; set; }
        public string ip { get; set; }
        public string coordsys { get; set; }
    }
}
