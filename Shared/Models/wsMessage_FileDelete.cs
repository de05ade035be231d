/*
 * Message naming a file to delete. After the shared head it carries two 32-bit integers, id and
 * FileID, in BitConverter byte order, then the tail. FromByte reads them back at fixed offsets
 * from headSize and hands the next position to TailFromByte. This class overrides only the
 * parameterless ToByte, with no autoSum overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Shared.Models
{
    public class wsMessage_FileDelete : wsMessage
    {
        public int id;      //从web传来的时候，id为 FileListTableID。 回应web的时候，id=0
        public int FileID;
        public byte Tail = TAIL;
        public byte Sum;

        public override byte[] ToByte()
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());
            list.AddRange(BitConverter.GetBytes(id));
            list.AddRange(BitConverter.GetBytes(FileID));
            list = TailToByte(list, true);
            return list.ToArray();

        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;

            id = BitConverter.ToInt32(buf, index);
            index += 4;
            FileID = BitConverter.ToInt32(buf, index);
            index += 4;
            TailFromByte(buf, index);
        }
    }
}
