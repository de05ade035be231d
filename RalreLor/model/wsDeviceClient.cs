/*
 * Plain data holder that links a device, by id and sn, to its WSocketClient connection, an
 * fs_broadcast record and a last_time timestamp. It has no logic of its own, and callers set and
 * read each property.
 */
#region

using System;

#endregion

namespace RalreLor.model
{
    /// <summary>
    /// socket设备
    /// </summary>
    public class wsDeviceClient
    {
        private int _id;
        private string _sn;
        private socket.WSocketClient wsSocket;

        private Shared.Models.fs_broadcast fs_Broadcast;
        private DateTime last_time;


        public int Id { get => _id; set => _id = value; }


        public socket.WSocketClient WsSocket { get => wsSocket; set => wsSocket = value; }
        public string Sn { get => _sn; set => _sn = value; }
        public Shared.Models.fs_broadcast Fs_Broadcast { get => fs_Broadcast; set => fs_Broadcast = value; }
        public DateTime Last_time { get => last_time; set => last_time = value; }
    }
}
