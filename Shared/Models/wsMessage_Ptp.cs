/*
 * Two timing messages. wsMessage_Ptp carries one 64-bit TimeStamp in BitConverter byte order
 * between the shared head and tail, read back at headSize. wsMessage_PtpEmpty puts nothing between
 * the head and tail, so its FromByte passes headSize straight to TailFromByte.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_Ptp : wsMessage
    {
        public UInt64 TimeStamp;

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());

            list.AddRange(BitConverter.GetBytes(TimeStamp));
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            int payloadLength = head.Length - headSize - 11;
            TimeStamp = BitConverter.ToUInt64(buf, index);
            // TimeStamp takes eight bytes, so the tail starts at headSize + 8.
            index += 8;
            TailFromByte(buf, index);
        }
    }

    /// <summary>
    /// Same command shape as wsMessage_Ptp but with an empty body, which gives a frame eight bytes
    /// shorter.
    /// </summary>
    public class wsMessage_PtpEmpty : wsMessage
    {
        public UInt64 TimeStamp;

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());

            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            int payloadLength = head.Length - headSize - 11;
            TailFromByte(buf, index);
        }
    }
}
