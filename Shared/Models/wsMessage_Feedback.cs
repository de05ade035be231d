/*
 * Short acknowledgement message. After the shared head come three single bytes (the command being
 * answered, a status and a series index), then the tail. FromByte reads the three bytes at fixed
 * offsets from headSize and does not use the head's Length. CheckSum re-encodes and re-decodes the
 * message to compare tail sums, the same way wsMessage_DevStats does.
 */
using System;
using System.Collections.Generic;
namespace Shared.Models
{
    public class wsMessage_Feedback : wsMessage
    {
        public byte CMD;    //所反馈的指令
        public byte Stats;  //控制状态
        public byte Index;  //反馈系列码
        public override byte[] ToByte() { return ToByte(true); }
        
        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.Add(CMD);
            list.Add(Stats);
            list.Add(Index);
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            int payloadLength = head.Length - headSize - 11;
            CMD = buf[index];
            index += 1;
            Stats = buf[index];
            index += 1;
            Index = buf[index];
            index += 1;

            TailFromByte(buf, index);
        }
        public bool CheckSum()
        {
            wsMessage_Feedback tmp = new wsMessage_Feedback();
            tmp.FromByte(this.ToByte(false));
            if (tail.Sum == tmp.tail.Sum) return true; else return false;
        }

        public int TailSize
        {
            get { return 23; }
        }
    }
}
