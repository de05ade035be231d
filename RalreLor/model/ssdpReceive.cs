/*
 * Plain data holder for one SSDP host: an id, its IP address as text, a port and a path. Each is a
 * get/set property over a private field.
 */
#region

#endregion

namespace RalreLor.model
{
    /// <summary>
    /// ssdp主机数据实体
    /// </summary>
    public class ssdpReceive
    {
        private int _id;
        private string _ip;
        private int _port;
        private string _path;

        public int Id { get => _id; set => _id = value; }
        public string Ip { get => _ip; set => _ip = value; }
        public int Port { get => _port; set => _port = value; }
        public string Path { get => _path; set => _path = value; }
    }

}
