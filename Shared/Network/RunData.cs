/*
 * Holds per-session client state: the current user as seen by the server and by the router, the
 * chosen router and house, Zigbee item lists, two tk counters, and WebSocket liveness counters
 * with their limits. The active user is the server copy when one is set and otherwise the router
 * copy, and IsLocalData reports that same fallback.
 */
namespace Shared.Network
{
    using Newtonsoft.Json.Linq;
    using Shared.Models;
    using Shared.Util;
    using SuperSocket.ClientEngine;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WebSocket4Net;

    public class RunData
    {
        /// <summary>
        /// 暂时只是用了app是否退出
        /// </summary>
        public static bool IsExit = false; 
        
        public enum eConnectStatus
        {
            APPandServer_APPandRounter_ServerandRounter,
            APPandServer_ServerandRounter,
            APPandRounter,
            none
        }


        public UserInfoViewModel pcurrentuser_server = null;
        public UserInfoViewModel pcurrentuser_rounter = null;
        public string LoginId = "";
        public string LoginPsw = "";
        public static int loginWay = 0;

        /// <summary>
        /// Returns the server user when set, otherwise the router user, which may itself be null.
        /// </summary>
        public UserInfoViewModel _currentuser
        {
            get
            {
                if (pcurrentuser_server != null) return pcurrentuser_server;
                return pcurrentuser_rounter;
            }
        }
        public reDevsApiModel _currentrounter = null;
        public reHouseCmb _currenthouse = null;

        public List<cZBItem> _zigbeeDevs = new List<cZBItem>();
        public List<cZBDeviceItem> _zigbeeDevices = new List<cZBDeviceItem>();

        public int _currentServerTk = 0;
        public byte _currentGateWayTk = 0;

        /// <summary>
        /// True exactly when pcurrentuser_server is null, that is, whenever _currentuser is the
        /// router copy or null.
        /// </summary>
        public bool IsLocalData
        {
            get
            {
                if (pcurrentuser_server != null) return false;
                return true;
            }
        }

        public string _schreg { get; internal set; }
        public DateTime ws_lastPing;

        public int WS_ROUNTERLINKALIVEMAX = 120;// 15×8
        public int WS_LINKALIVEMAX = 150;
        public int ws_RounterAlive = 0;// 检测上次收到心跳包离现在的时间 
        public int ws_ServerAlive = 0;// 检测上次收到心跳包离现在的时间 
        public bool ws_RounterUpdata = true;// 路由器端有数据更新


        public int WAIT_ZBLIST_UPDATA = 5 * 1000;// //评估时间


        /// <summary>
        /// Reads _currenthouse.currenthouse, so _currenthouse must be non-null before the call or a
        /// NullReferenceException is thrown; the value returned is 4 in every case.
        /// </summary>
        public int GetCurrentHouseDataVersion()
        {
            if (_currenthouse.currenthouse != null)
            {
            }  
            return 4;
        
        }

    }




}
