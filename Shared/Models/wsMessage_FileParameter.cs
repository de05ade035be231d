/*
 * Message that updates parameters for a set of files. After the shared head it carries a count
 * byte, that many 32-bit file ids, an update-type byte and an opaque Data blob, then the tail.
 * FromByte reads Count ids in sequence, then the update type, then sizes Data from the head's
 * Length rather than from the buffer size.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_FileParameter : wsMessage
    {
        public byte Count;//文件个数
        public List<int> listID;//文件列表
        public byte UpdataType;//Operate   //参数更新 //原本IOControlMessage，询问数据库
        //修改参数的类型：0x20，修改按钮上的提示文字和图标
        //修改场景的类型：0x21，//修改计划的类型：0x22
        //场景计划中设备变化信息修改的参数类型：0x3
        //场景计划开关变化信息修改的参数类型：0x4
        //场景计划更改名称类型:0x05，文件参数类型 0x06
        public byte[] Data;
        public byte OrderIndex;
        public byte Tail = TAIL;
        public byte Sum;

        public override byte[] ToByte()
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            // Count is written as given and is not taken from listID, so the caller must keep it
            // equal to listID.Count, because FromByte reads exactly Count ids. listID must also be
            // non-null, or the loop below throws.
            list.Add(Count);
            foreach (int id in listID)
            {
                list.AddRange(BitConverter.GetBytes(id));
            }
            list.Add(UpdataType);
            if (Data != null && Data.Length > 0)
                list.AddRange(Data);
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            // Data length is the header Length minus the head, Count, 4 per id, UpdataType and the
            // 2-byte tail. A negative result leaves Data untouched.
            int payloadLength = head.Length - headSize - 4 - buf[headSize] * 4;
            Count = buf[index];
            index++;
            listID = new List<int>();
            for (int i = 0; i < Count ; i++)
            {
                listID.Add(BitConverter.ToInt32(buf, index));
                index += 4;
            }
            UpdataType = buf[index];
            index++;
            if (payloadLength >= 0)
            {
                // An oversized length throws ArgumentException instead of letting Array.Copy run
                // past the buffer.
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
