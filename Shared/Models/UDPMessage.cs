/*
 * Builds and parses binary frames: a 13-byte head of two marker bytes, a 2-byte length, a command
 * byte and two 4-byte ids, then a body, then a tail of a sum byte and the 254 marker. A subclass's
 * ToByte writes the head through the base, appends its fields and ends with TailToByte, which
 * patches the length; FromByte reads in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Shared.Models
{
	public class wsHead
	{
		public byte Head1;

		public byte Head2;

		public ushort Length;

		public eMsgCmd cmd;

		public int sourceid;

		public int destid;
	}

	public class wsTail
	{
		public byte Sum;

		public byte Tail;
	}

	public class wsMessage
	{
		public const byte HEAD1 = 250;

		public const byte HEAD2 = 240;

		public const byte TAIL = 254;

		public wsHead head = new wsHead();

		public wsTail tail = new wsTail();

		public int headSize
		{
			get
			{
				return 13;
			}
		}

		public virtual byte[] ToByte()
		{
			head.Head1 = HEAD1;
			head.Head2 = HEAD2;
			return new List<byte>
			{
				head.Head1,
				head.Head2
			}.Concat<byte>(System.BitConverter.GetBytes(head.Length)).Concat<byte>(new List<byte>
			{
				(byte)head.cmd
			}).Concat<byte>(System.BitConverter.GetBytes(head.sourceid)).Concat<byte>(System.BitConverter.GetBytes(head.destid)).ToArray<byte>();
		}

		public virtual void FromByte(byte[] buf)
		{
			try
			{
				int num = 0;
				// Set before the size check, so a buffer under 13 bytes leaves cmd as HeatBeat;
				// any exception is swallowed.
				head.cmd = eMsgCmd.HeatBeat;
				if (buf.Length >= headSize)
				{
					head.Head1 = buf[num];
					// A wrong first marker is replaced by HEAD1 instead of failing the parse.
					if (head.Head1 != HEAD1)
					{
						head.Head1 = HEAD1;
					}
					num++;
					head.Head2 = buf[num];
					num++;
					head.Length = (ushort)System.BitConverter.ToInt16(buf, num);
					num += 2;
					head.cmd = (eMsgCmd)buf[num];
					num++;
					head.sourceid = System.BitConverter.ToInt32(buf, num);
					num += 4;
					head.destid = System.BitConverter.ToInt32(buf, num);
					num += 4;
				}
			}
			catch
			{
			}
		}

		public virtual List<byte> TailToByte(List<byte> r, bool autoSum = true, byte orderIndex = 0)
		{
			List<byte> list = new List<byte>();
			// The sum byte carries orderIndex as given. Length counts the whole frame: a 24-byte
			// head and body plus the tail makes 26, stored as 26 then 0 at offsets 2 and 3, so r
			// must already hold the head.
			tail.Sum = orderIndex;
			list.Add(tail.Sum);
			list.Add(TAIL);
			r.AddRange(list);
			head.Length = (ushort)r.Count<byte>();
			r[2] = System.Convert.ToByte((int)head.Length % 256);
			r[3] = System.Convert.ToByte((int)head.Length / 256);
			return r;
		}

		public virtual void TailFromByte(byte[] buf, int index)
		{
			try
			{
				if (buf.Length > index + 1)
				{
					tail.Sum = buf[index];
					tail.Tail = buf[index + 1];
				}
			}
			catch
			{
			}
		}

		public virtual bool Verification(byte[] buf)
		{
			return buf.Length >= 15;
		}
	}

	public class wsMessage_BatchControl : wsMessage
	{
		public byte Type;

		public byte Count;

		public List<int> listID;

		public byte Value;

		public int Para;

		public byte Index;

		public override byte[] ToByte()
		{
			return this.ToByte(true);
		}

		public byte[] ToByte(bool autoSum = true)
		{
			List<byte> list = new List<byte>();
			list.AddRange(base.ToByte());
			list.Add(this.Type);
			list.Add(this.Count);
			// Count is written as set, not taken from listID, so the two must agree; two ids make
			// a 23 + 8 = 31-byte frame.
			foreach (int current in this.listID)
			{
				list.AddRange(System.BitConverter.GetBytes(current));
			}
			list.Add(this.Value);
			list.AddRange(System.BitConverter.GetBytes(this.Para));
			list.Add(this.Index);
			list = base.TailToByte(list, true, 0);
			return list.ToArray();
		}

		public override void FromByte(byte[] buf)
		{
			base.FromByte(buf);
			int num = headSize;
			Type = buf[num];
			num++;
			Count = buf[num];
			num++;
			listID = new List<int>();
			// Stops once fewer than 4 bytes remain, but the reads after the loop sit outside any
			// try, so a buffer too short for Value, Para and Index throws.
			for (int i = 0; i < Count && num <= buf.Length - 4; i++)
			{
				listID.Add(System.BitConverter.ToInt32(buf, num));
				num += 4;
			}
			Value = buf[num];
			num++;
			Para = System.BitConverter.ToInt32(buf, num);
			num += 4;
			Index = buf[num];
			num++;
			this.TailFromByte(buf, num);
		}
	}
}
