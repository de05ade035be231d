/*
 * Upload-progress report. After the shared head it carries a percentage byte, a progress-type byte
 * and a 32-bit file id in BitConverter byte order, six bytes in all, then the tail. ToByte and
 * FromByte use the same fixed order, and decoding does not use the head's Length.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Shared.Models
{
    public class wsMessage_UploadProgress : wsMessage
    {
        public byte Percentage;   //进度百分比
        public byte PercentageType;  //进度类型
        public int FileID;

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());

            list.Add(Percentage);
            list.Add(PercentageType);
            list.AddRange(BitConverter.GetBytes(FileID));
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            Percentage = buf[index];
            index += 1;
            PercentageType = buf[index];
            index++;
            FileID = BitConverter.ToInt32(buf, index);
            index += 4;

            TailFromByte(buf, index);
        }
    }
}
