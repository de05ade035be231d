/*
 * Keep-alive message. The constructor presets the head command to HeatBeat, and the body is one
 * 32-bit unsigned par value in BitConverter byte order. FromByte swallows any exception, so a
 * too-short buffer is dropped silently and any field not yet read keeps its previous value.
 */
using System;
using System.Collections.Generic;

namespace Shared.Models
{
    public class wsMessage_HeartBeat : wsMessage
    {
        public uint par;
        public wsMessage_HeartBeat()
        {
            head.cmd = eMsgCmd.HeatBeat;
        }
        public override byte[] ToByte()
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.AddRange(BitConverter.GetBytes(par));
            list = base.TailToByte(list, true);
            return list.ToArray();
        }

        public override void FromByte(byte[] buf)
        {
            try
            {
                int index = 0;
                base.FromByte(buf);
                index += headSize;
                par = BitConverter.ToUInt32(buf, headSize);
                index += 4;
                base.TailFromByte(buf, index);
            }
            catch
            {

            }
        }
    }
}
