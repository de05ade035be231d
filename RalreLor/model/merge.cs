using System;
using System.Collections.Generic;
using Shared.Models;

namespace RalreLor.model
{
    public static class merge
    {
        /// <summary>
        /// 拼接墙原生画布: 相邻圆心间距 spacing = sqrt(2r²) + 2.8/(512/r) (同内切处理), 画布 = (n-1)*spacing + 2r.
        /// 独屏/异形(模式3、4)每台显示整幅, 间距 0, 画布即一台 2r. startPoint 为裁剪起点, 第一台从原点裁起.
        /// </summary>
        public static void ResolvingPower(int radius, int cols, int rows, int displayMode, ref int width, ref int height, ref int spacing, ref int startPoint)
        {
            spacing = displayMode > 2 ? 0 : (int)Math.Sqrt(2 * radius * radius) + (int)(2.8 / (512.0 / radius));
            width = (cols - 1) * spacing + radius * 2;
            height = (rows - 1) * spacing + radius * 2;
            startPoint = 0;
        }

        /// <summary>
        /// 位置(site): 哪些边有相邻设备, bit0 上 1 右 2 下 3 左; row/column 从 1 起. 独屏/异形不拼接, 为 0.
        /// </summary>
        public static int GetPosition(int displayMode, int row, int column, SplitModel sm)
        {
            if (displayMode > 2) return 0;
            return (row > 1 ? 1 : 0) | (column < sm.width ? 2 : 0) | (row < sm.height ? 4 : 0) | (column > 1 ? 8 : 0);
        }

        /// <summary>
        /// 层(layer): 哪些相邻边上对方在前层. 相邻设备前后交错(棋盘), sm.first 为左上角设备在最外层;
        /// 本台在前层时为 0, 在后层时为全部相邻边.
        /// </summary>
        public static int GetLevel(int displayMode, int row, int column, SplitModel sm)
        {
            bool front = ((row + column) % 2 == 0) == sm.first;
            return front ? 0 : GetPosition(displayMode, row, column, sm);
        }

        /// <summary>
        /// 文件分包(同 wsMessage 帧: 头 250 240, 多字节小端, 尾 sum 254):
        /// 头 payload_type pack_number pack_count(4) pack_index(4) id(4) payload_len(2) v_payload 尾
        /// </summary>
        public static byte[] Ws_MediaData(int payloadType, byte packNumber, int packCount, int packIndex, ushort length, byte[] payload, int id)
        {
            List<byte> list = new List<byte> { wsMessage.HEAD1, wsMessage.HEAD2, (byte)payloadType, packNumber };
            list.AddRange(BitConverter.GetBytes(packCount));
            list.AddRange(BitConverter.GetBytes(packIndex));
            list.AddRange(BitConverter.GetBytes(id));
            list.AddRange(BitConverter.GetBytes(length));
            list.AddRange(payload);
            list.Add(0);
            list.Add(wsMessage.TAIL);
            return list.ToArray();
        }
    }
}
