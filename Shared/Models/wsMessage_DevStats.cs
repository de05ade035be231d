/*
 * Binary device-status message. After the shared head it packs a type byte, the device id, a flags
 * byte, three single-byte settings, a file id, a speed and two more bytes, then the tail. ToByte
 * and FromByte must keep the same field order and bit layout, because decoding works purely by
 * position. FromByte swallows every exception, so a truncated buffer keeps the fields already read
 * and leaves the rest unchanged. CheckSum re-encodes and re-decodes the instance to compare tail
 * sums.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_DevStats : wsMessage
    {
        public byte Type;
        public int id;              //如果是server发给broker的id=0, 如果是broker发server的，id=devid
        public bool Open; //通过S指令打开、关闭 0 Close  1 Open
        public byte PlayStats;      //暂停、开启状态
        public byte Brightness;     //明暗档
        public byte S;              //灯光、窗帘特性
        public byte Parameter;      //参数
        public byte ControlIndex;
        public int FileID;
        public UInt16 Speed;
        public byte Wifi;
        public byte TestMode;
        public byte PlayMode;
        public byte SyncUpMode;     //同屏模式：镜像分屏等

        public override byte[] ToByte() { return ToByte(true); }

        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());

            list.Add(Type);
            list.AddRange(BitConverter.GetBytes(id));
            // In the flags byte, bit 0 is Open, bits 1–2 hold the low two bits of PlayStats, bits
            // 4–7 hold Brightness and bit 3 stays 0. For example, Open true, PlayStats 2 and
            // Brightness 5 give 1 + 4 + 80 = 0x55.
            byte val = 0x00;
            val += Convert.ToByte(Open ? 0x01 : 0x00);
            val += Convert.ToByte((PlayStats & 0x03) << 1);
            // Brightness must be 0–15. A value of 16 shifts to 256, and Convert.ToByte then throws
            // OverflowException.
            val += Convert.ToByte(Brightness << 4);
            list.Add(val);
            list.Add(S);
            list.Add(Parameter);
            list.Add(ControlIndex);
            list.AddRange(BitConverter.GetBytes(FileID));
            list.AddRange(BitConverter.GetBytes(Speed));
            list.Add(Wifi);
            // TestMode keeps bits 0–1, and PlayMode is masked to bits 2–3 without shifting. Only
            // PlayMode values 0x00, 0x04, 0x08 or 0x0C survive intact; for example, 1 becomes 0.
            byte val1 = Convert.ToByte(((TestMode & 0x03)) | ((PlayMode & 0x0c)));
            list.Add(val1);

            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            try
            {
                int index = 0;
                base.FromByte(buf);

                index += headSize;
                Type = buf[index];
                index += 1;
                
                id = BitConverter.ToInt32(buf, index);
                index += 4;
                Open = ((buf[index] & 0x01) == 0x01 ? true : false);
                // Decoding mirrors the packing, so 0x55 gives Open true, PlayStats 2 and
                // Brightness 5.
                PlayStats = Convert.ToByte((buf[index] >> 1) & 0x03);
                Brightness = Convert.ToByte(buf[index] >> 4);
                index++;
                S = buf[index];
                index++;
                Parameter = buf[index];
                index++;
                ControlIndex = buf[index];
                index++;
                FileID = BitConverter.ToInt32(buf, index);
                index += 4;
                Speed = BitConverter.ToUInt16(buf, index);
                index += 2;
                Wifi = buf[index];
                index++;
                TestMode = Convert.ToByte(buf[index] & 0x03);
                // PlayMode comes back still masked in place (0x00, 0x04, 0x08 or 0x0C), which is
                // the form ToByte writes.
                PlayMode = Convert.ToByte((buf[index] & 0x0c));
                index++;
                TailFromByte(buf, index);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Encodes this message, decodes the bytes into a fresh instance, and returns true only
        /// when that instance's tail.Sum equals the one this instance currently holds.
        /// </summary>
        public bool CheckSum()
        {
            wsMessage_DevStats tmp = new wsMessage_DevStats();
            tmp.FromByte(this.ToByte(false));
            if (tail.Sum == tmp.tail.Sum) return true; else return false;
        }

        public int TailSize
        {
            get { return 23; }
        }
    }
}
