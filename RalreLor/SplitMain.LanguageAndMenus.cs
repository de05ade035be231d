/*
 * Handles language switching, menu commands and per-device control buttons on the splicing main
 * form. Most handlers pick entries from wsDc with a filter: split devices, a matching serial, or
 * the device at row 1, column 1. They then encode a short command text with Encoding.Default and
 * send it with SendTo to each device's Ip and Port, through the socket exposed by
 * SsdpBroadcast.CreateInstrance(). Both BaseData.sm.lang (0 English, 1 Chinese) and the form's
 * lang field hold the language; each language handler sets both, calls BaseData.UpdateSplitData,
 * then relabels every control. SetTextMessage marshals progress updates onto the UI thread and
 * re-enables adding media after the final stage reaches 100.
 */
using Accord.Video;
using Accord.Video.FFMPEG;
using RalreLor.DB;
using RalreLor.helper;
using RalreLor.model;
using RalreLor.Properties;
using RalreLor.socket;
using Newtonsoft.Json;
using Shared.Models;
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


using System.Threading;
using System.Linq;
using System.Net;
using System.Text;

using System.Windows.Forms;

namespace RalreLor
{
    public partial class SplitMain : Form
    {        
        /// <summary>
        /// Queues every split device with the selected serial on queueBroad again, ordered by grid
        /// position, after resetting its download state.
        /// </summary>
        private void btn_AgainSend_Click(object sender, EventArgs e)
        {
            // An empty CurrentSn means nothing is selected, so the handler warns in the current
            // language and returns. A null CurrentSn is not equal to string.Empty and goes on to
            // the query.
            if (CurrentSn == string.Empty)
            {
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("Please select equipment!");
                }
                else
                {
                    MessageBox.Show("请选择设备!");
                }
                return;
            }
            //重传
            string ip = string.Empty;
        
            // This query is deferred, so the Count call on the next line and the foreach each run
            // it over wsDc. Devices at (2,1), (1,2) and (1,1) come out as (1,1), (1,2), (2,1): row
            // first, then column.
            var list = (wsDc.Where(x => x.Fs_Broadcast.IsSplit && x.Sn == CurrentSn).OrderBy(x => x.Fs_Broadcast.row).ThenBy(x => x.Fs_Broadcast.column));

            
            Console.WriteLine("wsDc.count=" + wsDc.Count+ " list.count()=" + list.Count());
            //发送视频信息
      
            foreach (var item in list)
            {
                var bc = fs_broadcast.GetClassValue(item.Fs_Broadcast);
                // The reset is made on the object returned by GetClassValue, not on
                // item.Fs_Broadcast itself. The queued entry therefore starts at
                // DownloadState.Initial with downloadEmpty set, whatever state it reached before.
                bc.downloadState = DownloadState.Initial;
                bc.downloadEmpty = true;
                queueBroad.Enqueue(bc);
                Console.WriteLine("加入发送队列 sn=" + bc.Sn + " ip=" + bc.Ip+" queue.count="+queueBroad.Count());
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        //蓝牙
        private void tkb_Bluetooth_Scroll(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler does not read the radio button's Checked value: each time it runs, it sets
        /// English.
        /// </summary>
        private void rdb_english_CheckedChanged(object sender, EventArgs e)
        {
            // ipList is static and replaced with a new empty list before EnumComputers runs, so
            // the console shows only entries added during this call.
            IpHelper.ipList = new List<string>();
            IpHelper ipHelper = new IpHelper();
            ipHelper.EnumComputers();
            foreach (var item in IpHelper.ipList)
            {
                Console.WriteLine(item);
            }
            // Both the shared setting and the form's own lang field are set. The other handlers
            // here branch on BaseData.sm.lang, so the two must be changed together.
            BaseData.sm.lang = 0;
            lang = 0;
            BaseData.UpdateSplitData(BaseData.sm);
            ChangeEnglish();
        }

        private void rdb_chinese_CheckedChanged(object sender, EventArgs e)
        {
            BaseData.sm.lang = 1;
            lang = 1;
            BaseData.UpdateSplitData(BaseData.sm);
            ChangeChinese();
        }
        /// <summary>
        /// Assigns English text to the same controls that ChangeChinese relabels. A control added
        /// to only one of the two methods keeps the other language after a switch.
        /// </summary>
        public void ChangeEnglish()
        {
            this.Text = "Holographic advertising machine management V1.2";

            label4.Text = "Switch";
            btn_Open.Text = "Open";
            btn_Close.Text = "OFF";
            label8.Text = "Restart";
            btn_Resert.Text = "Restart";
            label2.Text = "Position";
            btn_DisplayPosition.Text = "Location ";
            label3.Text = "Search";

            //  tabPage2
            label6.Text = "Video list";

            lab_deviceCount.Text = "Splicing equipment number Connected:";
            btn_DeleteAll.Text = "Clear";
            btn_Delete.Text = "Delete";
            label7.Text = "Add video";
            btn_SelectFile.Text = "Browse ...";

            rdb_in.Text = "Inscribe";
            rdb_Out.Text = "Circumscribed";
            rdb_single.Text = "Separate";

            btn_AddMedia.Text = "Add";
            btn_addAsy.Text = "Add sync word";

            //tabPage3
            label10.Text = "Bluetooth";

            btn_CloseBluetooth.Text = "Disconnect";
            btn_Bluetooth.Text = "Connect ";


            // Indexes the first two tab pages directly, so tabControl1 must have at least two
            // pages or this throws ArgumentOutOfRangeException.
            tabControl1.TabPages[0].Text = "Video page";
            tabControl1.TabPages[1].Text = "Splice page";

            //拼接界面

            label11.Text = "Splicing diagram";
            label12.Text = "Green is online device, please select device for control,and double-click the location for configuration";

            //label display area
            label13.Text = "Device configuration";
            btn_IsMain.Text = "Set the host";
            btn_AgainSend.Text = "ARQ";
            btn_OpenAngle.Text = "Open deg ";
            btn_CloseAngle.Text = "Off deg";
            btn_reduce.Text = "Angle -";
            btn_add.Text = "Angle +";
            radioButton1.Text = "Normal light";
            radioButton2.Text = "Highlight";
            label5.Text = "Password";
            btn_wifi.Text = "Suppose WIFI";

            label19.Text = "Model";

        

            控制ToolStripMenuItem.Text = "Control";
            m_AddSplice.Text = "AddSplice";
            m_Timingswitch.Text = "Timingswitch";
            m_SetWifi.Text = "SetWifi";

            模式ToolStripMenuItem.Text = "Model";
            toolStripMenuItem1.Text = "Help";
            局域网版ToolStripMenuItem.Text = "LAN version";
            网络版ToolStripMenuItem.Text = "SciFinder Scholar";
            拼接计算器ToolStripMenuItem.Text = "Splicing calculator";

            // m_SetWifi was already set above; this later assignment is the text that shows.
            m_SetWifi.Text = "Set Wifi";


            老化模式ToolStripMenuItem.Text = "Aging mode";
            退出老化模式ToolStripMenuItem.Text = "Exit aging mode";
            测灯模式ToolStripMenuItem.Text = "Test light";
            退出测灯模式ToolStripMenuItem.Text = "Exit test light";


         
            lab_overlap.Text = "";

         
            btn_locat.Text = "Open position";
  
            // lab_overlap was cleared above and is set again here, so this value is the one
            // displayed.
            lab_overlap.Text = "Overlap adjustment";


            btn_locatClose.Text = "Close position";
            radioButton3.Text = "Position shadow";
            radioButton4.Text = "Position";
        
            radioButton5.Text = "Shadow";
         
            radioButton6.Text = "Up";
            radioButton7.Text = "Down";
           
            radioButton8.Text = "Left";
      
            radioButton9.Text = "Right";
   



            button1.Text = "Move up";
            button2.Text = "Move left";
            button3.Text = "Reset";
            button4.Text = "Move right";
            button5.Text = "Move down";
            buttonEx2.Text = "Angle plus 45";
            buttonEx1.Text = "Angle reduced by 45";
        }

        /// <summary>
        /// Chinese counterpart of ChangeEnglish. It covers the same controls, so calling either
        /// method fully replaces the other's labels.
        /// </summary>
        public void ChangeChinese()
        {
            this.Text = "全息广告机管理端 V1.2";

            label4.Text = "开关";
            btn_Open.Text = "全开";
            btn_Close.Text = "全关";
            label8.Text = "重启";
            btn_Resert.Text = "重启";
            label2.Text = "位置测试";
            btn_DisplayPosition.Text = "位置";
            label3.Text = "搜索";

            //  tabPage2
            label6.Text = "视频列表";

            lab_deviceCount.Text = "拼接设备数：已连接:";

            btn_DeleteAll.Text = "清空";
            btn_Delete.Text = "删除";
            label7.Text = "添加视频";
            btn_SelectFile.Text = "浏览... ";

            rdb_in.Text = "内切";
            rdb_Out.Text = "外切";
            rdb_single.Text = "独立播放";

            btn_addAsy.Text = "添加同步字";
            btn_AddMedia.Text = "添加 ";

            //tabPage3
            label10.Text = "连接蓝牙音响";

            btn_CloseBluetooth.Text = "断开 ";
            btn_Bluetooth.Text = "连接 ";


            tabControl1.TabPages[0].Text = "视频界面";
            tabControl1.TabPages[1].Text = "拼接界面";

            //拼接界面

            label11.Text = "拼接示意图";
            label12.Text = "绿色表示在线设备，控制请选择设备，按住Ctrl可多选，配置相应位置请双击该位置：";

            //label display area
            label13.Text = "设备配置";
            btn_IsMain.Text = "设主机";
            btn_AgainSend.Text = "重传";
            btn_OpenAngle.Text = "打开角度调节";
            btn_CloseAngle.Text = "关闭角度调节";
            btn_reduce.Text = "角度减";
            btn_add.Text = "角度加";
            radioButton1.Text = "普亮模式";
            radioButton2.Text = "高亮模式";
            
            label5.Text = "密码：";
            btn_wifi.Text = "设WiFi";

            label19.Text = "设备型号";

      
      

            控制ToolStripMenuItem.Text = "控制";
            m_AddSplice.Text = "添加拼接";
            m_Timingswitch.Text = "定时开关";
            m_SetWifi.Text = "配置WiFi";

            模式ToolStripMenuItem.Text = "模式";
            局域网版ToolStripMenuItem.Text = "局域网版";
            网络版ToolStripMenuItem.Text = "网络版";
            toolStripMenuItem1.Text = "帮助";
            拼接计算器ToolStripMenuItem.Text = "拼接计算器";

            m_SetWifi.Text = "配置WIFI";


            老化模式ToolStripMenuItem.Text = "老化模式";
            退出老化模式ToolStripMenuItem.Text = "退出老化模式";
            测灯模式ToolStripMenuItem.Text = "测灯模式";
            退出测灯模式ToolStripMenuItem.Text = "退出测灯模式";



       
            lab_overlap.Text = "重叠调节";

      
            btn_locat.Text = "打开位置调节";
            btn_locatClose.Text = "关闭位置调节";
            radioButton3.Text = "位置阴影同步";
            radioButton4.Text = "位置";

            radioButton5.Text = "阴影";

            radioButton6.Text = "上";
            radioButton7.Text = "下";

            radioButton8.Text = "左";

            radioButton9.Text = "右";

            button1.Text = "上移";
            button2.Text = "左移";
            button3.Text = "复位";
            button4.Text = "右移";
            button5.Text = "下移";
            buttonEx2.Text = "角度加45度"; 
            buttonEx1.Text = "角度减45度";
        }

        //蓝牙断开
        private void btn_CloseBluetooth_Click(object sender, EventArgs e)
        {
            // Only the host device, the first wall's main_id as for connect, receives the disconnect.
            // If none matches, nothing is sent and no message is shown.
            var device = wsDc.FirstOrDefault(x => x.Fs_Broadcast.Sn == BaseData.smList[0].main_id);
            if(device!=null)
            {
                // IsJoin is set on the host's broadcast entry before the disconnect command is
                // sent, whether or not the send later succeeds.
                device.Fs_Broadcast.IsJoin = true;
                var data = Encoding.Default.GetBytes("SET:BLUETOOTH:DISCONNECT");
                // IPAddress.Parse throws FormatException if the stored address text is not a valid
                // IP, which stops the handler before anything is sent.
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(device.Fs_Broadcast.Ip.ToString()), device.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("SET:BLUETOOTH:DISCONNECT");
            }
        }

        //开始搜索
        private void cbx_Search_Click(object sender, EventArgs e)
        {
            // Copies the checkbox state on every click, so unchecking sets SendBroadcast back to
            // false.
            SsdpBroadcast.CreateInstrance().SendBroadcast = cbx_Search.Checked;
        }

        //显示控制位置
        private void btn_DisplayPosition_Click(object sender, EventArgs e)
        {
            // The filter is materialised into a list first; each split device then gets its own
            // CMD:SHOWPOS datagram.
            var list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                var data = Encoding.Default.GetBytes("CMD:SHOWPOS");
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("send CMD:SHOWPOS");
            }
        }

        public DialogResult SplitModel { get;private set; }

        /// <summary>
        /// Shows the stage text and percentage for a media job. When called from a worker thread,
        /// it re-enters itself on the UI thread through Invoke, which blocks the caller until the
        /// update is done.
        /// </summary>
        public void SetTextMessage(int type, int ipos)
        {
            if (this.InvokeRequired)
            {
                SetPos sp = new SetPos(SetTextMessage);
                this.Invoke(sp, new object[] { type, ipos });
            }
            else
            {
                // Clamps the percentage to the progress bar's range so that setting Value cannot
                // throw. With a 0..100 range, 105 becomes 100 and -3 becomes 0.
                if (ipos < pgb_Media.Minimum)
                {
                    ipos = pgb_Media.Minimum;
                }
                else if (ipos > pgb_Media.Maximum)
                {
                    ipos = pgb_Media.Maximum;
                }
                // Types 1 to 5 choose the stage text (cutting, checking, distributing,
                // transmitting, done). Any other type leaves the label text as it was but still
                // moves the bar.
                switch (type)
                {
                    case 1:
                        if (BaseData.sm.lang == 0)
                        {
                            lab_Prog.Text = "Video auto-cut,Please wait for a while...." + ipos.ToString() + "%";
                        }
                        else
                        {
                            lab_Prog.Text = "视频自动切割中,请稍候...." + ipos.ToString() + "%";
                        }
                        break;
                    case 2:
                        if (BaseData.sm.lang == 0)
                        {
                            lab_Prog.Text = "Video calibration,Please wait for a while...." + ipos.ToString() + "%";
                        }
                        else
                        {
                            lab_Prog.Text = "视频校验中,请稍候...." + ipos.ToString() + "%";
                        }
                        break;
                    case 3:
                        if (BaseData.sm.lang == 0)
                        {
                            lab_Prog.Text = "Video distribution,Please wait for a while...." + ipos.ToString() + "%";
                        }
                        else
                        {
                            lab_Prog.Text = "视频分发中,请稍候...." + ipos.ToString() + "%";
                        }
                        break;
                    case 4:
                        if (BaseData.sm.lang == 0)
                        {
                            lab_Prog.Text = "Is the transmission,Please wait for a while...." + ipos.ToString() + "%";
                        }
                        else
                        {
                            lab_Prog.Text = "正在传输,请稍候...." + ipos.ToString() + "%";
                        }
                        break;
                    case 5:
                        if (BaseData.sm.lang == 0)
                        {
                            lab_Prog.Text = "Has been completed,Please wait for the device to display...." + ipos.ToString() + "%";
                        }
                        else
                        {
                            lab_Prog.Text = "已完成,请等待设备显示...." + ipos.ToString() + "%";
                        }
                        break;
                }
                pgb_Media.Value = ipos;
                // Cutting runs on this thread, so the label is painted now rather than after it.
                lab_Prog.Refresh();
                // The completion step runs only when the clamped value reaches 100 on type 5 while
                // btn_AddMedia is disabled. Re-enabling the button means a later 100% call skips
                // the message. The modal message box holds the UI until it is closed, and only
                // then are the bar and label hidden.
                if (ipos >= 100)
                {
                    if (type == 5)
                    {
                        if (!btn_AddMedia.Enabled)
                        {
                            if (BaseData.sm.lang == 0)
                            {
                                if (DialogResult.OK == MessageBox.Show("Video processing has been completed,Please do not close the management terminal for the moment, and do not close or add new video until the device plays normally!", "The system prompt", MessageBoxButtons.OK))
                                {

                                }
                            }
                            else
                            {
                                if (DialogResult.OK == MessageBox.Show("已完成视频处理,请暂时不要关闭该管理端,等设备正常播放后才关闭或添加新的视频!", "系统提示", MessageBoxButtons.OK))
                                {

                                }
                            }
                            pgb_Media.Visible = false;//进度条没有显示
                            lab_Prog.Visible = false;//文本标题没有显示
                            btn_AddMedia.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the SSID and password to every selected device, asking for confirmation first when
        /// there are fewer than 20 split devices.
        /// </summary>
        private void btn_wifi_Click(object sender, EventArgs e)
        {
            var list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            // With 12 split devices, or with none, the confirmation appears, and anything but OK
            // aborts. With 20 or more, no prompt is shown. The prompt text is Chinese in both
            // language settings.
            if(list.Count()<20)
            {
               
                  MessageBoxButtons messBtn = MessageBoxButtons.OKCancel;
             
                            DialogResult dr = MessageBox.Show("拼接设备少于20台的建议不要更改设备WIFI,你确认更改吗?", "退出系统", messBtn);

                              if (dr != DialogResult.OK)
                            {
                                return;
                            }
          
            }
            // Both fields must be non-empty after trimming. The trimmed values are joined as
            // SET:WIFI:ssid:password, so "Office " and " abc" become SET:WIFI:Office:abc.
            if (txt_ssid.Text.Trim().Length > 0 && txt_password.Text.Trim().Length > 0)
            {
                string cmd = "SET:WIFI:" + txt_ssid.Text.Trim() + ":" + txt_password.Text.Trim();
                // Iterates listCurrentSn, the full selection, rather than CurrentSn. Serials with
                // no matching entry in wsDc are skipped silently.
                foreach (var sn in listCurrentSn)
                {
                    var device = wsDc.FirstOrDefault(x => x.Fs_Broadcast.Sn == sn);
                    if (device != null)
                    {
                        var data = Encoding.Default.GetBytes(cmd);
                        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(device.Fs_Broadcast.Ip), device.Fs_Broadcast.Port);
                        SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                    }
                }

            }
            else
            {
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("System prompt :wifi account or password is illegal!");
                }
                else
                {
                    MessageBox.Show("系统提示:wifi帐号或密码不合法!");
                }
                return;
            }
        }

        /// <summary>
        /// Tells the devices to play the file picked in the list. A null selection, such as after
        /// the list is cleared, returns at once.
        /// </summary>
        private void lib_Media_SelectedValueChanged(object sender, EventArgs e)
        {
            if (lib_Media.SelectedItem == null)
                return;
            // Finds the file by comparing FileName with the list item's text. If two files share a
            // name, the first in BaseData.Sfm is used, and if none matches, nothing is sent.
            var file = BaseData.Sfm.FirstOrDefault(x => x.FileName == lib_Media.SelectedItem.ToString());
            if (file != null)
            {
                // column == row together with row == 1 selects exactly position (1,1). A device at
                // (1,2) or (2,2) is not sent the play command.
                var devList = wsDc.Where(x => x.Fs_Broadcast.IsSplit && x.Fs_Broadcast.column == x.Fs_Broadcast.row && x.Fs_Broadcast.row == 1).ToList();
                if (devList != null && devList.Count() > 0)
                {
                    foreach (var item in devList)
                    {
                        var data = Encoding.Default.GetBytes("SET:PLAY:" + file.FileID);
                        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                        SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                        Console.WriteLine("SEND SET:PLAY:"+file.FileID);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a mode text to currPlayMode 1, 2 or 3 and its button image. Any other text leaves
        /// both the mode and the image unchanged.
        /// </summary>
        public void ChangeMode(string modeStr)
        {
            if (modeStr == "LOOP")
            {
                currPlayMode = 1;
                btnPlayMode.BackgroundImage = Resources.loop;
            }
            else if (modeStr == "SINGLE")
            {
                currPlayMode = 2;
                btnPlayMode.BackgroundImage = Resources.single;
            }
            else if (modeStr == "RANDOM")
            {
                currPlayMode = 3;
                btnPlayMode.BackgroundImage = Resources.random;
            }
        }

        /// <summary>
        /// Advances the play mode 1→2→3→1, updates the button image and tip, and sends SET:PLAYMODE
        /// with the new mode name.
        /// </summary>
        private void btnPlayMode_Click(object sender, EventArgs e)
        {
            //切换
            currPlayMode++;
            // Wraps on the incremented value: 3 becomes 4 and then 1. A starting value of 0
            // becomes 1, and any value of 3 or more also falls back to 1.
            if (!(currPlayMode < 4))
                currPlayMode = 1;
            // str starts as LOOP and is replaced only for modes 2 and 3. The final else covers
            // mode 3 because the wrap above leaves only 1, 2 or 3.
            string str = "LOOP";
            string tip = "";
            if (currPlayMode == 1)
            {
                btnPlayMode.BackgroundImage = Resources.loop;
                if (BaseData.sm.lang == 0)
                {
                    tip = "Loop play mode has been switched!";
                }
                else
                {
                    tip = "已切换到循环播放模式";
                }
            }
            else if (currPlayMode == 2)
            {
                btnPlayMode.BackgroundImage = Resources.single;
                str = "SINGLE";
                if (BaseData.sm.lang == 0)
                {
                    tip = "Single play mode has been switched!";
                }
                else
                {
                    tip = "已切换到单曲播放模式";
                }
            }
            else
            {
                btnPlayMode.BackgroundImage = Resources.random;
                str = "RANDOM";
                if (BaseData.sm.lang == 0)
                {
                    tip = "Random play mode has been switched!";
                }
                else
                {
                    tip = "已切换到随机播放模式";
                }
            }
            // The same (1,1) filter as file selection. If no device sits there, the local mode and
            // image still change, but nothing is sent and no tip appears.
            var devList = wsDc.Where(x => x.Fs_Broadcast.IsSplit && x.Fs_Broadcast.column == x.Fs_Broadcast.row && x.Fs_Broadcast.row == 1).ToList();
            foreach (var item in devList)
            {
                var data = Encoding.Default.GetBytes("SET:PLAYMODE:" + str);
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("SET:PLAYMODE:"+ str);
                // The tip is shown inside the loop, so it appears once for each matching device.
                MessageBoxTimeOut.Show(tip, "提示", 2000);
   
            }
        }

        /// <summary>
        /// Same effect as the English radio button's handler, without the computer enumeration.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseData.sm.lang = 0;
            lang = 0;
            BaseData.UpdateSplitData(BaseData.sm);
            ChangeEnglish();
        }

        /// <summary>
        /// Same effect as the Chinese radio button's handler.
        /// </summary>
        private void 中文ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseData.sm.lang = 1;
            lang = 1;
            BaseData.UpdateSplitData(BaseData.sm);
            ChangeChinese();
        }

        private void m_Timingswitch_Click(object sender, EventArgs e)
        {

            TimingSwitch ts = new TimingSwitch();
            // ShowDialog is modal, so this form is blocked until the timing dialog closes. The
            // same applies to the other dialogs opened from the menu below.
            ts.ShowDialog();

        }

        /// <summary>
        /// Shows a not-yet-available notice in the current language and does nothing else.
        /// </summary>
        private void 局域网版ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BaseData.sm.lang == 0)
                MessageBox.Show("System tip: this function is not open yet!");

                else
            {
                MessageBox.Show("系统提示:该功能暂未开放!");
            }

        }

        private void 网络版ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BaseData.sm.lang == 0)
                MessageBox.Show("System tip: this function is not open yet!");

            else
            {
                MessageBox.Show("系统提示:该功能暂未开放!");
            }
        }

        private void m_SetWifi_Click(object sender, EventArgs e)
        {
            SetWifi sw = new SetWifi();
            sw.ShowDialog();
        }

        private void m_AddSplice_Click(object sender, EventArgs e)
        {
            AddSplit addSplit = new AddSplit();
            addSplit.ShowDialog();
        }

        private void 控制ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void btn_addAsy_Click(object sender, EventArgs e)
        {
            AddAsy addAsy = new AddAsy();
            // Show is not modal: the call returns at once, this form stays usable, and each click
            // opens another AddAsy window.
            addAsy.Show();         
            
        }



        //老化模式
        private void 老化模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Aging and test-light commands go to every entry in wsDc, not only to split devices.
            var devList = wsDc.ToList();
            foreach (var item in devList)
            {
                var data = Encoding.Default.GetBytes("CMD:AGING");
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("CMD:AGING "+item.Sn);
            }
        }

        //退出老化模式
        private void 退出老化模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var devList = wsDc.ToList();
            foreach (var item in devList)
            {
                var data = Encoding.Default.GetBytes("CMD:EXITAGING");
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("CMD:EXITAGING " + item.Sn);
            }
        }

        private void 拼接计算器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSplit ss = new CalculationSplit();
            ss.ShowDialog();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        //测灯
        private void 测灯模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var devList = wsDc.ToList();
            foreach (var item in devList)
            {
                var data = Encoding.Default.GetBytes("CMD:TESTLED");
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("CMD:TESTLED " + item.Sn);
            }
        }

        //退出测灯
        private void 退出测灯模式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var devList = wsDc.ToList();
            foreach (var item in devList)
            {
                var data = Encoding.Default.GetBytes("CMD:EXITTESTLED");
                IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                Console.WriteLine("CMD:AGING " + item.Sn);
            }
        }

        //45度加
        private void buttonEx2_Click(object sender, EventArgs e)
        {
            // Sends CMD:ANGLEADD 450 times to each device with the selected serial, pausing 2 ms
            // after each send. The calling thread is held for at least 0.9 s per device. An empty
            // selection sends nothing and shows no message.
            if (CurrentSn != string.Empty)
            {
                var devList = wsDc.Where(x => x.Sn == CurrentSn).ToList();
                var data = Encoding.Default.GetBytes("CMD:ANGLEADD");
                foreach (var item in devList)
                {
                    for (int i = 0; i < 450; i++)
                    {
                        IPEndPoint ip = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);

                        SsdpBroadcast.CreateInstrance().sock.SendTo(data, ip);
                        Thread.Sleep(2);
                    }
                    Console.WriteLine("SEND CMD:ANGLEADD");
                }

            }
        
        }
    }
}
