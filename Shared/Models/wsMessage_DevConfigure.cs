/*
 * Binary message carrying a device id and an opaque configuration blob after the shared head.
 * ToByte writes the head, then id in BitConverter byte order, then any Data bytes, and finally the
 * tail through TailToByte. FromByte reads the same fields back in that order and sizes Data from
 * the Length in the parsed head.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_DevConfigure : wsMessage
    {
        public int id;  //如果是server发给broker的id=0, 如果是broker发server的，id=devid
        public byte[] Data;
        public byte Tail = TAIL;
        public byte Sum;                        //校验，暂时为0

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.AddRange(BitConverter.GetBytes(id));
            if (Data != null && Data.Length > 0)
            {
                list.AddRange(Data);
            }
            list = TailToByte(list, true);
            return list.ToArray();
            
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            // The blob size comes from the head's Length field, not from buf.Length. For example,
            // a head.Length 20 bytes past headSize gives 14 bytes of Data. A negative result
            // leaves Data as it was.
            int payloadLength = head.Length - headSize - 6;
            id = BitConverter.ToInt32(buf, index);
            index += 4;
            if (payloadLength >= 0)
            {
                // Rejecting a length that runs past the buffer keeps Array.Copy from reading
                // beyond the end of buf.
                if (payloadLength > buf.Length - index)
                    throw new ArgumentException("Payload length exceeds buffer length.", nameof(buf));
                Data = new byte[payloadLength];
                Array.Copy(buf, index, Data, 0, Data.Length);
                index += Data.Length;
            }

            TailFromByte(buf, index);
        }
    }
}
