using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Shared.Models
{
    /// <summary>
    /// Wi-Fi list reply carrying one variable-length UTF-8 string between the shared head and tail.
    /// The body does not store the text length, so FromByte derives it from the head's Length.
    /// </summary>
    public class wsMessage_WiFiList : wsMessage
    {
        public string WifiString;

        public override byte[] ToByte() { return ToByte(true); }
        public byte[] ToByte(bool autoSum = true)
        {
            List<byte> list = new List<byte>();
            list.AddRange(base.ToByte());

            // WifiString must be non-null, because Encoding.GetBytes throws on null.
            list.AddRange(Encoding.UTF8.GetBytes(WifiString)); //长度可变
            list = TailToByte(list, true);
            return list.ToArray();
        }
        public override void FromByte(byte[] buf)
        {
            base.FromByte(buf);
            int index = headSize;
            // The length is in bytes, not characters. For example, a head.Length 12 bytes past
            // headSize gives 10 bytes, which can decode to fewer characters when some are
            // multibyte.
            int payloadLength = head.Length - headSize - 2;

            if (buf.Length > (payloadLength + 2) && payloadLength >= 0 && payloadLength <= buf.Length - headSize)   //去掉不足一罢if判断
            {
                WifiString = Encoding.UTF8.GetString(buf, headSize, payloadLength); //长度可变
            }
            // The read position advances by payloadLength even when the text was not decoded, and
            // WifiString then keeps its previous value.
            index = index + payloadLength;
            TailFromByte(buf, index);
        }


    }
}
