/*
 * Message announcing that a file's parameters were added, removed or modified. The constructor
 * presets the head command to wsFileModify, so callers only fill Type, FileId, Operation and
 * orderIndex. Operation is optional on the wire, with 0xff meaning it is left out. orderIndex is
 * handed to TailToByte and restored from tail.Sum on decoding.
 */
using System;
using System.Collections.Generic;

/*
---------------------------------------------------------------
|Type  | FileId | Operation | Index | 
---------------------------------------------------------------
| 4    | int32  | byte      | 1     | 文件参数修改指令
| Operation: add 0, del 1, modity 2
---------------------------------------------------------------
*/

namespace Shared.Models
{
    public class wsMessage_FileModify : wsMessage
    {
        public byte Type;
        public int FileId;
        public byte Operation;
        public byte orderIndex;

        public wsMessage_FileModify()
        {
            head.cmd = eMsgCmd.wsFileModify;
        }
        public override byte[] ToByte() { return ToByte(true); }
        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.Add(Type);
            list.AddRange(BitConverter.GetBytes(FileId));
            // The 0xff marker leaves out the operation byte, making the body one byte shorter.
            if (Operation != 0xff) list.Add(Operation);
            list = TailToByte(list, true, orderIndex);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            int payloadLength = head.Length - headSize - 7;
            Type = buf[index];
            index += 1;
            FileId = BitConverter.ToInt32(buf, index);
            index += 4;
            // A buffer of 20 bytes or fewer is taken to lack the Operation byte, and Operation is
            // set back to the 0xff marker. A message sent without the byte therefore decodes to
            // the same value.
            if (buf.Length > 20)
            {
                Operation = buf[index];
                index += 1;
            }else
            {
                Operation = 0xff;
            }
            TailFromByte(buf, index);
            orderIndex = tail.Sum;
        }
    }
}
