/*
 * Message about a file list. After the shared head it carries Type, a 32-bit FileId, Operation and
 * Index, seven bytes in all, then the tail. ToByte and FromByte write and read these fields in the
 * same order at fixed offsets. Decoding does not use the head's Length field, so the body is
 * always taken to be exactly seven bytes.
 */
using System;
using System.Collections.Generic;

/*
---------------------------------------------------------------
|Type  | id   | Operation  | Index | 
---------------------------------------------------------------
| 0    |      |            |       | 请求文件列表
|1byte |int32 |   1 byte   |  1    | 
|      |      |   0x00 全部列表
|      |      |   0x01 更新列表
|      |      |   0x02 先清除后更新列表
|      |      |   0xFF 夹带分屏信息(Index 为分屏类型)
|      |      |            |       | 
| 主程序发来时，请求文件列表更新，不下载时 Operation=FF Index=1 表示只更新列表，下载文件时 Operation=00,01,或02，Index=任务数
| 客户机根据 Operation 进行处理
| Operation=FF 时清除下载列表，只更新列表信息
| Operation=02 时清除下载列表，按随后的Index块进行下载
| Operation=01 时不清除下载列表，按随后的Index块进行下载
| Operation=00 接收完清除下载列表后，接下来请求文件列表
---------------------------------------------------------------
*/

namespace Shared.Models
{
    public class wsMessage_FileList : wsMessage
    {
        public byte Type;
        public int FileId;
        public byte Operation;
        public byte Index;

        public override byte[] ToByte() { return ToByte(true); }
        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            // The field order here must match FromByte byte for byte: Type, FileId, Operation,
            // Index. Changing one side without the other shifts every later field.
            list.Add(Type);
            list.AddRange(BitConverter.GetBytes(FileId));
            list.Add(Operation);
            list.Add(Index);

            list = TailToByte(list, true);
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
            // Operation and Index are copied as raw bytes. Acting on their values as the table
            // above describes is up to whoever handles the decoded message.
            Operation = buf[index];
            index += 1;
            Index = buf[index];
            index += 1;
            TailFromByte(buf, index);
        }
    }
}
