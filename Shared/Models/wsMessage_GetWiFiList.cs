/*
 * Request for a Wi-Fi list. Its body is a single Type byte between the shared head and tail,
 * written by ToByte and read back at headSize by FromByte.
 */
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_GetWiFiList : wsMessage
    {
        public byte Type;     //Wifi名单类型

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.Add(Type);
            list = TailToByte(list, true);
            return list.ToArray();
        }

        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            Type = buf[index];
            index += 1;

            TailFromByte(buf, index);
        }
    }
}
