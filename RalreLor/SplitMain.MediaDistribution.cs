/*
 * Loads splice layouts and the saved media list, tracks devices seen on the network, sends text
 * commands by UDP to spliced devices, and turns a chosen video into per-layout output before
 * starting its transfer. LoadBaseData fills the static BaseData lists: Sfm holds files, sm holds
 * the "split" node and smList holds layouts. ConnectionWsClient matches each reported device by sn
 * against layout cells and records it in wsDc, and new spliced devices also go into queueBroad.
 * ReadFile walks smList in order, processes the video for each layout and hands off to SendBuf
 * after the last one. Buttons and helpers then act on the wsDc entries flagged as split.
 */
using Accord.Video.FFMPEG;
using FFmpeg.AutoGen;
using RalreLor.DB;
using RalreLor.model;
using RalreLor.socket;
using Newtonsoft.Json;
using Shared.Model;
using Shared.Models;
using SuperSocket.ClientEngine;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSocket4Net;

namespace RalreLor
{
    public partial class SplitMain : Form
    {
        /// <summary>
        /// Reads the persisted file list from XmlFilePath, with a null result replaced by an empty
        /// list. It then reads the splice config and sets the status and language text. Any
        /// exception inside the try is swallowed, so labels set before the failure keep their
        /// values.
        /// </summary>
        public void LoadBaseData()
        {
            XmlHelper xmlHelper = new XmlHelper();

            XmlSerializerData p = new XmlSerializerData();
            BaseData.Sfm = p.ReadPO(BaseData.XmlFilePath);
            if (BaseData.Sfm == null)
                BaseData.Sfm = new List<SplitFileModel>();

            try
            {
                BaseData.sm = xmlHelper.GetXmlNodel("root", "split");
                BaseData.smList = xmlHelper.GetXmlNodelList("root");

                // wCount sums the non-empty sn cells over every layout. For example, a 2*3 layout
                // with 4 filled cells plus a 1*2 layout with 2 filled cells gives 6.
                int wCount = 0;
                if (BaseData.smList != null && BaseData.smList.Count() > 0)
                {
                    foreach (SplitModel splitItem in BaseData.smList)
                    {
                        // items is indexed [row, column], with rows bounded by height and columns
                        // by width.
                        for (int i = 0; i < splitItem.height; i++)
                        {
                            for (var j = 0; j < splitItem.width; j++)
                            {
                                if (splitItem.items[i, j].sn != string.Empty)
                                    wCount++;
                            }
                        }
                    }
                }
                else
                {
                    // The empty list replaces null so that ConnectionWsClient and ReadFile can
                    // iterate smList without a null check.
                    if (BaseData.smList == null)
                    {
                        BaseData.smList = new List<SplitModel>();
                    }
                    if (BaseData.sm.lang == 0)
                    {
                        lab_deviceCount.Text = ("Before setting up splicing, please click add to set up splicing");
                    }
                    else
                    {
                        lab_deviceCount.Text = ("未建立拼接,请先点击添加，建立拼接");
                    }
                }
                Console.WriteLine("lang===" + BaseData.sm.lang);
                // lang 0 selects English, and any other stored value is normalized to 1 (Chinese)
                // in both sm.lang and the form's own lang field.
                if (BaseData.sm.lang == 0)
                {
                    BaseData.sm.lang = 0;
                    this.lang = 0;
                    // The size shown comes from sm, the single "split" node, while the device
                    // count is summed over all of smList.
                    SetCountText("Established" + BaseData.sm.width + "*" + BaseData.sm.height + "splice, configured" + wCount + "devices");
                    ChangeEnglish();
                }
                else
                {
                    BaseData.sm.lang = 1;
                    this.lang = 1;

                    SetCountText("已建立" + BaseData.sm.width + "*" + BaseData.sm.height + "的拼接," + "已配置" + wCount + "个设备");
                    ChangeChinese();

                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// A mainError of 1 selects the text warning that two management terminals are open on the
        /// LAN, and any other value selects the plain title. mainError is passed on to SetMainText
        /// unchanged.
        /// </summary>
        public void UpdateTip(int mainError = 0)
        {
            if (mainError == 1)
            {
                if (BaseData.sm.lang == 0)
                {
                    SetMainText(mainError, "Holographic advertising machine management,LAN opens two management terminals at the same time!");
                }
                else
                {
                    SetMainText(mainError, "全息广告机管理端,局域网同时打开了两个管理端!");
                }
            }
            else
            {
                if (BaseData.sm.lang == 0)
                {
                    SetMainText(mainError, "Holographic advertising machine management ");
                }
                else
                {
                    SetMainText(mainError, "全息广告机管理端");
                }
            }
        }
        /// <summary>
        /// 连接上websocket服务
        /// </summary>
        /// <param name="client"></param>
        public void ConnectionWsClient(Shared.Models.fs_broadcast client)
        {
            // d is looked up once, before the scan, and is reused below both to avoid a second
            // enqueue and for the main-device check at the end.
            string sn = client.Sn;

            wsDeviceClient d = wsDc.FirstOrDefault(x => x.Sn == sn);

            //更新设备
            foreach (SplitModel splitItem in BaseData.smList)
            {
                for (int i = 0; i < splitItem.height; i++)
                {
                    for (var j = 0; j < splitItem.width; j++)
                    {
                        //拼接设备主机ID
                        if (i == 0 && j == 0)
                        {
                            // On every call, a non-empty cell [0,0] makes its sn both main_sn and
                            // main_id of that layout, even when the reporting device is a
                            // different one.
                            if (splitItem.items[0, 0].sn != string.Empty)
                            {
                                splitItem.main_sn = splitItem.items[0, 0].sn;
                                splitItem.main_id = splitItem.items[0, 0].sn;
                            }
                        }
                        // A match flags the client as spliced and stores a 1-based position, so
                        // cell [1,2] gives row 2, column 3. Only a device not yet in wsDc is
                        // enqueued for download with Initial state and gets a new entry with Id 0.
                        if (splitItem.items[i, j].sn == client.Sn)
                        {
                            client.IsSplit = true;

                            client.row = i + 1;
                            client.column = j + 1;
                            if (d == null)
                            {
                                client.downloadState = DownloadState.Initial;
                                client.dt = DateTime.Now;
                                queueBroad.Enqueue(client);
                                d = new wsDeviceClient();
                                d.Id = 0;
                                d.Sn = client.Sn;
                                d.Fs_Broadcast = client;

                                wsDc.Add(d);
                            }
                            else
                            {
                                if (d.Fs_Broadcast.Ip != client.Ip)
                                {
                                    d.Fs_Broadcast = client;
                                }
                            }

                            // This second lookup replaces Fs_Broadcast with the latest client even
                            // when the IP is unchanged, so the newest broadcast object is the one
                            // kept.
                            wsDeviceClient dd = wsDc.FirstOrDefault(x => x.Sn == sn);
                            if (dd != null)
                            {
                                dd.Fs_Broadcast = client;
                            }

                            // break leaves only the column loop, so later rows and layouts are
                            // still scanned. If a sn sits in several cells, row and column come
                            // from the last match, and d is already set by then, so there is no
                            // second enqueue.
                            break;
                        }
                    }
                }

            }

            // A device that is in no cell and not yet known is recorded with row and column 0.
            // Unlike spliced devices, it is not put in queueBroad.
            if (!client.IsSplit && d == null)
            {
                client.row = 0;
                client.column = 0;

                client.downloadState = DownloadState.Initial;
                client.dt = DateTime.Now;
                d = new wsDeviceClient();
                d.Id = 0;
                d.Sn = client.Sn;
                d.Fs_Broadcast = client;

                wsDc.Add(d);
            }

            // sa counts every known device, and sp counts only those whose broadcast is flagged as
            // split.
            int sp = 0;
            int sa = 0;

            if (wsDc != null)
            {
                sa = wsDc.Count();
                sp = wsDc.Where(x => x.Fs_Broadcast.IsSplit == true).Count();
            }

            if (BaseData.sm.lang == 0)
            {
                SetConnectionCountText("Found " + sa + " devices,configured to connect to " + sp + " devices!");
            }
            else
            {
                SetConnectionCountText("已搜索到" + sa + "个设备,已配置连接:" + sp + "个设备!");
            }

            // Only the first layout has its main device's IP tracked, and it is updated when the
            // reporting device is that layout's main_id.
            SplitModel sModel = BaseData.smList[0];
            if (sModel.main_id == d.Sn)
            {
                if (sModel.main_ip != client.Ip)
                {
                    sModel.main_ip = client.Ip;
                }
            }
        }


        /// <summary>
        /// Deserializes msg into shared_message and branches on cmd. Parse or dispatch exceptions
        /// are caught and dropped, so a bad message leaves no trace.
        /// </summary>
        public static void WebSocket_MessageReceived(string sn, string msg)
        {
            try
            {
                shared_message message = JsonConvert.DeserializeObject<shared_message>(msg);

                switch (message.cmd)
                {
                    case eMqCmd.wsDevFileList:
                        break;
                    case eMqCmd.wsDevInfo:

                        break;
                    case eMqCmd.wsDevStats:

                        break;

                }

            }
            catch (Exception ee)
            {
            }
        }


        /// <summary>
        /// 接收ptp消息并记录应答时间
        /// </summary>
        private void ReceiveMessage()
        {
            // Runs forever, blocking in ReceiveFrom on sock_Split. Exceptions are caught inside
            // the loop, so a failed receive moves straight on to the next one.
            while (true)
            {
                try
                {
                    // The endpoint only gives ReceiveFrom a slot to fill. After the call it holds
                    // the sender's address and port.
                    EndPoint iep_send = new IPEndPoint(IPAddress.Any, 6910);
                    byte[] data = new byte[1024 * 10];
                    int dataLength = sock_Split.ReceiveFrom(data, ref iep_send);
                    IPEndPoint ipAddress = iep_send as IPEndPoint;
                    // Clients are matched by address string only, so datagrams from different
                    // ports of one host share a single PtpClientModel.
                    PtpClientModel client = ptpClient.FirstOrDefault(x => x.Iep.Address.ToString() == ipAddress.Address.ToString());
                    if (client == null)
                    {
                        // ipAddress is the same object as iep_send, so the port change also shows
                        // in the log line below for a newly added client.
                        ipAddress.Port = 6910;
                        client = new PtpClientModel { Iep = ipAddress };
                        ptpClient.Add(client);
                    }
                    wsMessage message = new wsMessage();
                    // Shorter datagrams are not parsed but are still logged. A wsT3 reply stamps
                    // T4 with the current time in milliseconds from PtpSyn.
                    if (dataLength >= 15)
                    {
                        message.FromByte(data);
                        //处理网络时间同步
                        if (message.head.cmd == eMsgCmd.wsT3)
                        {
                            client.T4 = PtpSyn.GetNowTimeTotalMilliseconds();
                        }

                    }
                    Console.WriteLine("从IP：" + (iep_send as IPEndPoint).Address.ToString() + ":" + (iep_send as IPEndPoint).Port.ToString() + "收到了数据：" + Encoding.UTF8.GetString(data, 0, dataLength));
                }
                catch
                {
                }

            }
        }

        #region  按钮操作

        /// <summary>
        /// Sends the text "CMD:POWEROFF", encoded in the default encoding, through the
        /// SsdpBroadcast socket to the IP and port of each device flagged as split. Nothing is sent
        /// when wsDc is null.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (wsDc == null)
                return;

            List<wsDeviceClient> list = wsDc.Where(x => x.Fs_Broadcast.IsSplit == true).ToList();

            foreach (wsDeviceClient deviceClient in list)
            {
                byte[] data = Encoding.Default.GetBytes("CMD:POWEROFF");
                IPEndPoint iep_send = new IPEndPoint(IPAddress.Parse(deviceClient.Fs_Broadcast.Ip.ToString()), deviceClient.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, iep_send);
                Console.WriteLine("SEND CMD:POWEROFF");
            }
        }

        /// <summary>
        /// Sends "CMD:POWERON" to each split device. It returns early unless at least one file and
        /// a device list exist.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            try
            {
                if (BaseData.Sfm == null || !(BaseData.Sfm.Count() > 0))
                {
                    return;
                }

                if (wsDc == null)
                {
                    return;
                }
                // This is the entry with the lowest FileID. sfList then keeps
                // the second-lowest at most, so it is non-empty only when Sfm holds at least two
                // files.
                SplitFileModel firstItem = BaseData.Sfm.OrderBy(x => x.FileID).First();
                List<SplitFileModel> sfList = BaseData.Sfm.OrderBy(x => x.FileID).Take(2).ToList(); ;
                sfList.Remove(firstItem);
                List<wsDeviceClient> list = wsDc.Where(x => x.Fs_Broadcast.IsSplit == true).ToList();
                foreach (wsDeviceClient deviceClient in list)
                {
                    byte[] data = Encoding.Default.GetBytes("CMD:POWERON");
                    IPEndPoint iep_send = new IPEndPoint(IPAddress.Parse(deviceClient.Fs_Broadcast.Ip.ToString()), deviceClient.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(data, iep_send);
                    Console.WriteLine("SEND CMD:POWERON");
                    if (BaseData.smList.Count() > 0)
                    {
                        // A device counts as the main device when it matches the first layout's
                        // main_sn, or when it holds that layout's cell [0,0].
                        if ((BaseData.smList[0].main_sn != string.Empty && BaseData.smList[0].main_sn == deviceClient.Sn) || BaseData.smList[0].items[0, 0].sn == deviceClient.Sn)
                        {
                            // Only the main device gets "SET:PLAY:" with the lowest FileID, and
                            // only when sfList is non-empty.
                            if (sfList.Count > 0)
                            {
                                data = Encoding.Default.GetBytes("SET:PLAY:" + firstItem.FileID);
                                SsdpBroadcast.CreateInstrance().sock.SendTo(data, iep_send);
                                Console.WriteLine("SEND SET: PLAY:" + firstItem.FileID);
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Any failure while sending is shown as a stack trace in a message box rather than
                // thrown.
                MessageBox.Show(ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Processes the first entry of listAsyFile in display mode 4, which ReadFile routes to
        /// AsyVideoProcessing. It does nothing when the list is empty or that path is empty.
        /// </summary>
        public static void ReadSpliceFile()
        {
            if (listAsyFile != null && listAsyFile.Count > 0 && listAsyFile[0].filePath != string.Empty)
            {
                ReadFile(4, listAsyFile[0].filePath);
            }
        }
        /// <summary>
        /// Takes a new id from GetFileID, and falls back to the txt_FileName text when no path is
        /// given. It then processes the video once per layout in smList, starts the transfer after
        /// the last layout and records the file after the first.
        /// </summary>
        public static void ReadFile(int display_mode = 1, string filePath = "")
        {
            int fileId = BaseData.GetFileID();
            if (filePath == string.Empty)
                filePath = CreateInstrance().txt_FileName.Text.Trim();

            string fileName = Path.GetFileNameWithoutExtension(filePath).Trim();
            // An empty path, or one with no file name, shows a prompt in the current language and
            // stops before any layout is processed.
            if (filePath == string.Empty || fileName == string.Empty)
            {
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("System prompt: please select the correct video file!");
                }
                else
                {
                    MessageBox.Show("系统提示:请选择正确的视频文件!");
                }
                return;
            }
            CreateInstrance().lab_Prog.Text = "0%";

            if (BaseData.Sfm != null)
            {
                // A name that the list holds gets "(n)", the first n whose name it does not hold.
                string baseName = fileName;
                // Each candidate is built from baseName, not from the previous candidate. With
                // "clip" and "clip(1)" already listed, the result is "clip(2)".
                for (int n = 1; BaseData.Sfm.Any(fileItem => fileItem.FileName == fileName); n++)
                {
                    fileName = baseName + "(" + n + ")";
                }
            }

            int playCount = 1;
            int residenceTime = 5;
            // Only mode 1, the value the add button passes, is changed by the radio buttons:
            // rdb_Out gives 2 and rdb_single gives 3. If both are checked, 3 wins because it is
            // set last.
            if (display_mode == 1)
            {
                if (CreateInstrance().rdb_Out.Checked)
                    display_mode = 2;
                if (CreateInstrance().rdb_single.Checked)
                    display_mode = 3;
            }
            // These defaults are overwritten for every layout from its diameter. A diameter of
            // 1000 gives radius 500 and width and height 1000 before ResolvingPower adjusts them.
            int vRadius = 512;
            int vWidth = 1024;
            int vHeight = 1024;

            for (int x = 0; x < BaseData.smList.Count(); x++)
            {
                SplitModel model = BaseData.smList[x];

                int vType = 2;

                int height = model.height;
                int width = model.width;

                string directory = direct + "\\output";
                vRadius = model.diameter / 2;

                vWidth = model.diameter;
                vHeight = model.diameter;
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                int spacing = 0;
                int startPoint = 0;

                // ResolvingPower may replace vWidth, vHeight, spacing and startPoint through ref,
                // and the processing call below uses whatever it leaves.
                merge.ResolvingPower(vRadius, width, height, display_mode, ref vWidth, ref vHeight, ref spacing, ref startPoint);

                // With fileId 7 the target is "file_7_Original.mp4". If deleting an existing copy
                // throws, a randomized name such as "file7_123Original.mp4" is used instead.
                string filePath_merge = directory + "\\file_" + fileId + "_Original.mp4";
                try
                {
                    if (File.Exists(filePath_merge))
                        File.Delete(filePath_merge);
                }
                catch (Exception eex)
                {
                    Random rad = new Random();
                    filePath_merge = directory + "\\file" + fileId + "_" + rad.Next(1, 999) + "Original.mp4";
                }
                VideoFileReader input_file = new VideoFileReader();
                input_file.Open(filePath);
                // A source wider or taller than 4096 ends the whole ReadFile. Later layouts are
                // skipped, nothing is added to Sfm, and AddMediaOK is not set.
                if (input_file.Width > 4096 || input_file.Height > 4096)
                {
                    if (BaseData.sm.lang == 0)
                    {
                        MessageBox.Show("System prompt:Video resolution can only be less than 4096*4096!");

                    }
                    else
                    {
                        MessageBox.Show("系统提示:视频分辨率只能是4096*4096以下的");

                    }
                    input_file.Close();
                    return;
                }
                // The add button is disabled and the progress display is shown here. Nothing in
                // this method re-enables the button.
                CreateInstrance().btn_AddMedia.Enabled = false;
                CreateInstrance().lab_Prog.Visible = true;
                CreateInstrance().pgb_Media.Visible = true;
                CreateInstrance().SetTextMessage(1, 1);
                // Each processing method gets the 1-based layout index x + 1. A mode other than 1
                // to 4 skips processing, but SendDown and the bookkeeping below still run.
                switch (display_mode)
                {
                    case 1: //360内切屏
                        CreateInstrance().InscribedVideoProcessing(fileId, x + 1, filePath, input_file, filePath_merge, vWidth, vHeight, model, display_mode, fileName, vType, playCount, residenceTime, directory, vRadius, spacing, startPoint);
                        break;
                    case 2: //360外切屏
                        CreateInstrance().CircumscribedVideoProcessing(fileId, x + 1, filePath, input_file, filePath_merge, vWidth, vHeight, model, display_mode, fileName, vType, playCount, residenceTime, directory, vRadius, spacing, startPoint);
                        break;
                    case 3: //独屏
                        CreateInstrance().IndependentVideoProcessing(fileId, x + 1, filePath, input_file, filePath_merge, vWidth, vHeight, model, display_mode, fileName, vType, playCount, residenceTime, directory, vRadius, spacing, startPoint);
                        break;
                    case 4: //异形
                        CreateInstrance().AsyVideoProcessing(fileId, x + 1, filePath, input_file, filePath_merge, vWidth, vHeight, model, display_mode, fileName, vType, playCount, residenceTime, directory, vRadius, spacing, startPoint);
                        break;
                }
                input_file.Close();
                // SendDown acts only on the last layout, so the transfer starts after every layout
                // has been processed.
                CreateInstrance().SendDown(x, fileId);

                // The file is recorded once, on the first layout. The whole Sfm list is then
                // rewritten to XmlFilePath and the media list view is reloaded.
                if (x == 0)
                {
                    SplitFileModel mFile = new SplitFileModel();
                    mFile.DisplayMode = display_mode;
                    mFile.FileID = fileId;
                    mFile.FileName = fileName;
                    mFile.FileOriginal = filePath;
                    mFile.FileType = vType;
                    mFile.PlayCount = playCount;
                    mFile.ResidenceTime = residenceTime;

                    BaseData.Sfm.Add(mFile);
                    if (BaseData.Sfm == null)
                        BaseData.Sfm = new List<SplitFileModel>();

                    XmlSerializerData p = new XmlSerializerData();
                    p.CreatePO(BaseData.XmlFilePath, BaseData.Sfm);

                    CreateInstrance().LoadMediaList();
                }
            }
            AddMediaOK = true;
        }

        /// <summary>
        /// i is the 0-based layout index, so with three layouts only i == 2 starts SendBuf. The
        /// task is not awaited, so the caller carries on while the sending runs in the background.
        /// </summary>
        public void SendDown(int i, int fileId)
        {
            if (i == BaseData.smList.Count() - 1)
            {
                Task.Run(async () =>
                {
                    await SendBuf(fileId);
                });
            }
        }

        #region 执行区
        private void btn_AddMedia_Click(object sender, EventArgs e)
        {
            ReadFile();
        }
        #endregion

        #region  辅助方法

        /// <summary>
        /// The product and division are done in int before the result is stored as a double, so the
        /// fraction is dropped. Index 1, Maximum 100 and count 3 give 33. An index at or beyond
        /// count is forced to 100, and a count of 0 or less changes nothing.
        /// </summary>
        private void setNow(int pgb_index, int pgb_count)
        {
            if (pgb_count > 0)
            {
                double now = pgb_index * pgb_Media.Maximum / pgb_count;
                if (pgb_index >= pgb_count)
                    now = 100;
                lab_Prog.Text = now.ToString() + "%";
                pgb_Media.Value = Convert.ToInt32(now);
                pgb_Media.Refresh();
                if (now == 100)
                {
                    lab_Prog.Text = ("100%");
                }
            }
        }

        /// <summary>
        /// Must run on a worker thread. On the UI thread, the wait loop below would block the UI
        /// thread, so the queued ShowProcessBar could never run. After the wait, vMax steps each
        /// call Increase with 1 and the step text, 50 ms apart.
        /// </summary>
        private void ThreadFun()
        {
            ///step 1 : 创建子线程启动窗口
            this.BeginInvoke(new MethodInvoker(ShowProcessBar));
            // Waits until ShowProcessBar has run on the UI thread and assigned myIncrease, which
            // the first Invoke below uses.
            while (myIncrease == null)
                System.Threading.Thread.Sleep(100);
            ///step 2 : 增加进度条
            object objProxy = null;
            for (int i = 0; i < vMax; i++)
            {
                objProxy = this.Invoke(myIncrease, 1, i.ToString() + "\r\n");
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// ShowDialog blocks until the progress form closes. Only then are myProcessBar and
        /// myIncrease cleared to null.
        /// </summary>
        private void ShowProcessBar()
        {
            myProcessBar = new ProgressbarForm(vMax);
            myIncrease = new IncreaseHandle(myProcessBar.Increase);
            myProcessBar.ShowDialog();
            myProcessBar = null;
            myIncrease = null;
        }

        /// <summary>
        /// A fileid of 0 or less sends "CMD:DELETE:ALL", and otherwise "CMD:DELETE:" plus the id.
        /// Split devices are sent to in row-then-column order with a 2 ms pause between sends.
        /// </summary>
        private void DeleteFile(int fileid)
        {
            byte[] data;
            var list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).OrderBy(x => x.Fs_Broadcast.row).ThenBy(x => x.Fs_Broadcast.column);
            if (fileid <= 0)
            {
                data = Encoding.Default.GetBytes("CMD:DELETE:ALL");
                Console.WriteLine("Send:Delete!");
            }
            else
            {
                data = Encoding.Default.GetBytes("CMD:DELETE:" + fileid);
                Console.WriteLine("Send:Delete fileid=" + fileid);
            }
            foreach (wsDeviceClient deviceClient in list)
            {
                IPEndPoint iep_send = new IPEndPoint(IPAddress.Parse(deviceClient.Fs_Broadcast.Ip), deviceClient.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(data, iep_send);

                Thread.Sleep(2);
            }
        }

        /// <summary>
        /// Clears the previous download log, flags every split device as ready, and queues one
        /// download entry per ready device in row-then-column order. Each entry gets the file path
        /// from listFile with the same Sn.
        /// </summary>
        private void down(List<SendMediaModel> listFile)
        {
            try
            {
                string path = Directory.GetCurrentDirectory() + "\\log\\downFile";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // Errors while creating the folder or deleting the log are ignored, so the
                // queueing below still runs.
                File.Delete(path + "\\log.txt");
            }
            catch (Exception ex)
            {

            }

            foreach (wsDeviceClient dev in wsDc.Where(x => x.Fs_Broadcast.IsSplit))
            {
                dev.Fs_Broadcast.IsReadyDown = true;

                Console.WriteLine(" sn=" + dev.Sn + " IsSplit=" + dev.Fs_Broadcast.IsSplit);
            }
            // bDown reflects the queue before this call adds anything, and it is only ever set to
            // true here.
            if (!(queueBroad.Count() > 0))
            {
                bDown = true;
            }

            // Every split device was just flagged ready, so this list holds all split devices.
            var list = wsDc.Where(x => x.Fs_Broadcast.IsSplit && x.Fs_Broadcast.IsReadyDown).OrderBy(x => x.Fs_Broadcast.row).ThenBy(x => x.Fs_Broadcast.column);
            Console.WriteLine("wsDc.count=" + wsDc.Count + " list.count()=" + list.Count());

            foreach (wsDeviceClient dev in list)
            {
                // Each entry is the object GetClassValue returns, reset to Initial with downTime
                // one day ahead. Path stays unchanged when listFile has no entry for this Sn.
                Shared.Models.fs_broadcast _fs = Shared.Models.fs_broadcast.GetClassValue(dev.Fs_Broadcast);
                _fs.downloadState = DownloadState.Initial;
                _fs.downTime = DateTime.Now.AddDays(1);
                SendMediaModel sendFile = listFile.FirstOrDefault(x => x.Sn == dev.Sn);
                if (sendFile != null)
                {
                    _fs.Path = sendFile.file_path;
                }

                queueBroad.Enqueue(_fs);

                Console.WriteLine("加入发送队列 sn=" + _fs.Sn + " ip=" + _fs.Ip + " queue.count="+ queueBroad.Count());
            }
            foreach (Shared.Models.fs_broadcast _fs in queueBroad)
            {
                Console.WriteLine(" sn=" + _fs.Sn + " ip=" + _fs.Ip + " state=" + _fs.downloadState + " dt=" + _fs.dt);
            }
        }
        /// <summary>
        /// For each direct subfolder of downloads whose name is exactly 12 characters, writes a
        /// sibling "&lt;name&gt;.md5" file, replacing any existing one. It holds one line per file
        /// in that folder, without recursing into subfolders.
        /// </summary>
        private void Md5()
        {
            string directory = Directory.GetCurrentDirectory() + "/downloads/";
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            DirectoryInfo dirInfo = new DirectoryInfo(directory);
            foreach (var dir in dirInfo.GetDirectories())
            {
                string str = dir.Name;
                if (str.Length == 12)
                {
                    try
                    {
                        string file = directory + str + ".md5";

                        using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.ReadWrite))
                        {
                            using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                            {
                                DirectoryInfo dirInfo1 = new DirectoryInfo(directory + str + "/");


                                foreach (FileInfo fileInfo in dirInfo1.GetFiles())
                                {
                                    try
                                    {
                                        using (FileStream fileIn = File.Open(fileInfo.FullName, FileMode.Open))
                                        {
                                            // BitConverter gives "AB-CD-..." text, so dashes are
                                            // removed. Each line then looks like 32 hex digits,
                                            // two spaces and "/name/file.mp4", much like md5sum
                                            // output.
                                            string fileMd5 = BitConverter.ToString(new MD5CryptoServiceProvider().ComputeHash(fileIn)).Replace("-", "")
            .ToUpper();
                                            sw.WriteLine(fileMd5 + "  /" + str + "/" + fileInfo.Name);
                                        }
                                    }
                                    catch (Exception ee)
                                    {
                                        // A file that cannot be hashed is reported in a message
                                        // box and skipped, and the remaining files are still
                                        // listed.
                                        MessageBox.Show(ee.Message + "\r\n" + ee.StackTrace);
                                    }
                                }
                                sw.Close();
                            }
                            fs.Close();
                        }
                    }
                    catch (Exception ea)
                    {
                        MessageBox.Show(ea.Message + "\r\n" + ea.StackTrace);
                    }
                }
            }
        }
        #endregion
    }
}
