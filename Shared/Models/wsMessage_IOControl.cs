/*
 * Device-control message. After the shared head it carries an instruction type, a 32-bit device
 * id, a control value and a variable-length par block, then the tail. ToByte sets the head command
 * to wsIOControl on every call. orderIndex is handed to TailToByte and restored from tail.Sum on
 * decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace Shared.Models
{
    public class wsMessage_IOControl : wsMessage
    {
        public byte Type;      //指令类型
        public int id;      //从web传来的时候，id为 DevicesTableID。 回应web的时候，id=0
        public byte value; //  控制数值 例如 0x03-up
        public byte[] par;  //附加参数
        public byte orderIndex;

        public override byte[] ToByte() { return ToByte(true); }
        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            head.cmd = eMsgCmd.wsIOControl;
            list.AddRange(base.ToByte());
            list.Add(Type);
            list.AddRange(BitConverter.GetBytes(id));
            list.Add(value);
            // par must be non-null, because List.AddRange throws ArgumentNullException on null.
            // Pass an empty array when there is no extra parameter.
            list.AddRange(par);
            list = TailToByte(list, true, orderIndex);
            return list.ToArray();

        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            // The par length comes from the head's Length. For example, a head.Length 12 bytes
            // past headSize gives 4 bytes of par.
            int payloadLength = head.Length - headSize - 8;
            Type = buf[index];
            index += 1;

            id = BitConverter.ToInt32(buf, index);
            index += 4;

            value = buf[index];
            index += 1;


            // Unlike the sibling messages, this check also rejects a negative length, so a head
            // Length that is too small makes FromByte throw.
            if (payloadLength < 0 || payloadLength > buf.Length - index)
                throw new ArgumentException("Payload length does not fit the buffer.", nameof(buf));
            par = new byte[payloadLength];
            Array.Copy(buf, index, par, 0, payloadLength);
            index += payloadLength;

            TailFromByte(buf, index);
            orderIndex = tail.Sum;
        }
    }
}
