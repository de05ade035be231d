/*
 * Split-screen setup message. After the shared head it carries a 32-bit id, five layout bytes and
 * a 32-bit spare value, thirteen bytes in all, then the tail. Decoding reads these at fixed
 * offsets and does not use the head's Length field.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_SetSplit : wsMessage
    {
        public int id;
        public byte main;           //主屏类型
        public byte column;
        public byte row;
        public byte thiscolumn;
        public byte thisrow;
        public int spare;

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());           //必备头

            list.AddRange(BitConverter.GetBytes(id));
            list.Add(main);
            // Row goes before column, and thisrow before thiscolumn, the reverse of the field
            // declarations. FromByte reads in this same order, so the two methods must change
            // together.
            list.Add(row);
            list.Add(column);
            list.Add(thisrow);
            list.Add(thiscolumn);
            list.AddRange(BitConverter.GetBytes(spare));
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            int payloadLength = head.Length - headSize - 11;

            id = BitConverter.ToInt32(buf, index);
            index += 4;

            main = buf[index];
            index++;
            row = buf[index];
            index++;
            column = buf[index];
            index++;
            thisrow = buf[index];
            index++;
            thiscolumn = buf[index];
            index++;
            spare = BitConverter.ToInt32(buf, index);
            index += 4;

            TailFromByte(buf, index);
        }
    }
}
