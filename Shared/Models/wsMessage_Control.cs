/*
 * Frames a control command for one device id over wsMessage, and the constructor presets cmd to
 * wsDevControl. orderIndex travels in the tail's sum byte, and FromByte restores it from there.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Models
{
	public class wsMessage_Control : wsMessage
	{
		public byte Type;

		public int id;

		public byte Value;

		public int Para;

		public byte[] Alt;

		public byte Index;

		public byte orderIndex;

		public wsMessage_Control()
		{
			head.cmd = eMsgCmd.wsDevControl;
		}

		public override byte[] ToByte()
		{
			return this.ToByte(true);
		}

		public byte[] ToByte(bool autoSum = true)
		{
			List<byte> list = new List<byte>();
			list.AddRange(base.ToByte());
			list.Add(this.Type);
			list.AddRange(System.BitConverter.GetBytes(this.id));
			list.Add(this.Value);
			list.AddRange(System.BitConverter.GetBytes(this.Para));
			list.Add(this.Index);
			// After the 13-byte head come 11 body bytes, so the frame totals 26 and parses back
			// with an empty Alt.
			list = base.TailToByte(list, true, this.orderIndex);
			return list.ToArray();
		}

		public override void FromByte(byte[] buf)
		{
			base.FromByte(buf);
			int num = headSize;
			// Alt is what Length leaves after the head, the 11 bytes of fields and the 2-byte tail.
			int altLength = (int)head.Length - headSize - 13;
			Type = buf[num];
			num++;
			id = System.BitConverter.ToInt32(buf, num);
			num += 4;
			Value = buf[num];
			num++;
			Para = System.BitConverter.ToInt32(buf, num);
			num += 4;
			if (altLength > buf.Length - num)
			{
				altLength = buf.Length - num;
			}
			// A Length under 26 makes altLength negative, so Alt keeps its previous value.
			if (altLength >= 0)
			{
				Alt = new byte[altLength];
				System.Array.Copy(buf, num, Alt, 0, Alt.Length);
				num += Alt.Length;
			}
			Index = buf[num];
			num++;
			this.TailFromByte(buf, num);
			orderIndex = tail.Sum;
		}
	}
}
