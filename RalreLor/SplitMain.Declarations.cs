/*
 * Holds static state shared by every SplitMain form: the current device id and serial numbers, the
 * media and alignment lists, the play-mode and media-add flags, and a list of wsDeviceClient
 * objects. It also declares private delegate types whose signatures take a string array, a string,
 * a bool, or ints with text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalreLor.Properties;
using System.IO;
using System.Net.Sockets;
using Shared.Model;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using WebSocket4Net;
using Shared.Model.split;
using Newtonsoft.Json.Linq;
using System.Drawing.Drawing2D;
using RalreLor.model;
using System.Web;
using Microsoft.SqlServer.Server;
using Accord.Video.FFMPEG;

namespace RalreLor
{
    public partial class SplitMain : Form
    {
        public static int CurrentDevId = 0;
        public static String CurrentSn = String.Empty;
        public static List<string> listCurrentSn = new List<string>();
        /// <summary>
        /// 添加素材是否允许
        /// </summary>
        public static Boolean AddMediaOK = true;


        /// <summary>
        /// Read once when the class is first initialized, so later changes to the process working
        /// directory do not update this value.
        /// </summary>
        public static string direct = Directory.GetCurrentDirectory();


        public static List<wsDeviceClient> wsDc = new List<wsDeviceClient>();
        /// <summary>
        /// Static and private, so the one reference held here is shared by all instances, and it
        /// starts as null.
        /// </summary>
        private static SplitMain frm = null;

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="str">返回结果集</param>
        private delegate void AddDevicesCallback(String[] str);

        /// <summary>
        /// 发送素材 JSON 信息
        /// </summary>
        public static List<SendMediaModel> listMedia = new List<SendMediaModel>();

        /// <summary>
        /// IP 重新获取
        /// </summary>
        public static bool IpAgain = false;

        /// <summary>
        /// 当前播放模式 0：手动 1：长连接
        /// </summary>
        public static int currPlayMode = 0;

        /// <summary>
        /// 画面对齐信息
        /// </summary>
        public static List<asy_file> listAsyFile = new List<asy_file>();

        private delegate void ChangeAddMediaCallback(bool value);

        /// <summary>
        /// This is the only delegate here that returns a bool.
        /// </summary>
        private delegate bool IncreaseHandle(Int32 nValue, string vinfo);

        private delegate void SetConnectionCountLableCallback(String text);

        private delegate void SetCountLableCallback(String text);

        private delegate void SetMainCallback(Int32 mainError, string text);

        /// <summary>
        /// Takes two plain ints, a type and a position.
        /// </summary>
        private delegate void SetPos(int type, int ipos);
    }
}
