/*
 * Wi-Fi configuration message. After the shared head it carries a count byte, that many 32-bit
 * Wi-Fi ids and an opaque Para block, then the tail. FromByte reads Count ids first, then sizes
 * Para from the head's Length minus the count-dependent part. Count and the id list must agree for
 * the remaining bytes to land in Para.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_Wifi : wsMessage
    {
        public byte Count;          //wifi 个数
        public List<int> listID;    //wifi id列表
        public byte[] Para;        //更新参数类型： 0x51 02wifi名称+wifi密码; 05 02MacAdd+2连接超时
                                  // 52 Operate: 0x01 添加更新， 0x02 删除wifi, 0x03 wifi连接
                                  //参数长度+wifi名称+Operate+0x00+wifi密码长度+wifi密码

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            // Count is written as given, not from listID.Count, while FromByte reads exactly Count
            // ids, so the two must match. listID must also be non-null.
            list.Add(Count);
            foreach (int id in listID)
            {
                list.AddRange(BitConverter.GetBytes(id));
            }

            if (Para != null && Para.Length > 0)
            {
                list.AddRange(Para);
            }
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            Count = buf[index];
            index++;
            listID = new List<int>();
            for (int i = 0; i < Count; i++)
            {
                listID.Add(BitConverter.ToInt32(buf, index));
                index += 4;
            }
            // For example, a head.Length 15 bytes past headSize with Count 2 gives 15 − 3 − 8 = 4
            // bytes of Para. A negative result leaves Para unchanged, and an oversized one throws
            // ArgumentException.
            var payloadLength = head.Length - headSize - 3 - Count * 4;
            if (payloadLength >= 0)
            {
                if (payloadLength > buf.Length - index)
                    throw new ArgumentException("Payload length exceeds buffer length.", nameof(buf));
                Para = new byte[payloadLength];
                Array.Copy(buf, index, Para, 0, Para.Length);
                index += Para.Length;
            }
            TailFromByte(buf, index);
        }
    }
}
