/*
 * Event handlers on the SplitMain form send UDP commands to connected devices over the shared
 * SsdpBroadcast socket. Each handler builds a destination from the device's Fs_Broadcast IP and
 * port and encodes its command text with Encoding.Default. Two buttons send the "CMD:ANGLESUB"
 * command many times in a row, either to devices matching CurrentSn or to every device in wsDc.
 * The track bar sends "SHADOW:0:<value>" once to each device whenever its value changes. All sends
 * and sleeps run on the UI thread, so the form stops responding until a loop ends.
 */
using System;
using System.Linq;
using System.Net;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using RalreLor.model;
using Accord.Video.FFMPEG;
using System.Collections.Generic;
using RalreLor.socket;
using System.Text;
using System.Data;
using System.Web;
using Newtonsoft.Json;

namespace RalreLor
{
    public partial class SplitMain : Form
    {
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            // An empty CurrentSn means no device is selected, and nothing is sent.
            if (CurrentSn != "")
            {
                //向已连线的设备发送广播设置视角
                //向客户端发送指令使用socket 广播主动去找设备
                List<wsDeviceClient> list = wsDc.Where(x => x.Sn == CurrentSn).ToList();
                byte[] bs = Encoding.Default.GetBytes("CMD:ANGLESUB");
                foreach (var item in list)
                {
                    // The same datagram goes out 450 times with 2 ms pauses, which blocks the UI
                    // for at least about 0.9 s per matching device.
                    for (int i = 0; i < 450; i++)
                    {
                        IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                        SsdpBroadcast.CreateInstrance().sock.SendTo(bs, remoteEP);
                        Thread.Sleep(2);
                    }
                    Console.WriteLine("SEND CMD:CMD:ANGLESUB");
                }
            }
        }

        private void buttonEx3_Click(object sender, EventArgs e)
        {
            //向已连线的设备发送广播设置视角
            //向客户端发送指令使用socket 广播主动去找设备
            List<wsDeviceClient> list = wsDc.ToList();
            byte[] bs = Encoding.Default.GetBytes("CMD:ANGLESUB");
            foreach (var item in list)
            {
                Console.WriteLine("row=" + item.Fs_Broadcast.row + " column=" + item.Fs_Broadcast.column + " SN="+item.Fs_Broadcast.Sn);
                // Thirty sends with 5 ms pauses take at least 150 ms per device, so ten devices
                // block the UI for about 1.5 s.
                for (int i = 0; i < 30; i++)
                {
                    IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(bs, remoteEP);
                    Thread.Sleep(5);
                }
                Console.WriteLine("SEND CMD:CMD:ANGLESUB");
            }
        }
        //传感器位置
        private void trackBar1_ValueChanged_1(object sender, System.EventArgs e)
        {
            int value = this.trackBar1.Value;
            //向已连线的设备发送指令
            //向客户端发送指令使用socket 广播主动去找设备
            List<wsDeviceClient> list = wsDc.ToList();
            // The slider value is appended as decimal text, so a value of 7 sends "SHADOW:0:7".
            byte[] bs = Encoding.Default.GetBytes("SHADOW:0:" + value);
            foreach (var item in list)
            {
                Console.WriteLine("row=" + item.Fs_Broadcast.row + " column=" + item.Fs_Broadcast.column + " SN=" + item.Fs_Broadcast.Sn);
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(bs, remoteEP);
                Thread.Sleep(5);
                Console.WriteLine("SEND CMD:CMD:ANGLESUB");
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
