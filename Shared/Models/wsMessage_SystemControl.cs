/*
 * System command message carrying one value byte followed by four spare bytes between the shared
 * head and tail.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_SystemControl : wsMessage
    {
        public byte value;
        public byte[] Spare = new byte[4];

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.Add(value);
            // Spare is written at whatever length it has, but FromByte always reads exactly four
            // bytes. Spare must therefore stay non-null and four bytes long when sending.
            list.AddRange(Spare);
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;

            value = buf[index];
            index += 1;

            Spare = new byte[4];
            if (Spare.Length >= 0)
            {
                Array.Copy(buf, index, Spare, 0, Spare.Length);
                index += Spare.Length;
            }
            TailFromByte(buf, index);
        }

    }
}
