/*
 * Handles the UDP side of device discovery and file push. One socket bound on port 28990 receives
 * every device datagram and sends all replies, and a second socket broadcasts SSDP:BROADCAST2
 * every ten seconds. The constructor starts three threads: the announcer, a receiver that parses
 * SSDP:, JOIN:, DOWNLOAD: and REPORT: messages, and a scheduler that walks SplitMain's queueBroad
 * once a second. The receiver records device reports in queueBroad entries through
 * UpdatequeueBroad, and the scheduler reads those states to decide when to send the next DOWNLOAD
 * command, paced by SplitMain's bDown flag. Both threads lock queueBroad, and the downLoading flag
 * set by DOWNLOAD:START pauses the scheduler.
 */
using RalreLor.control;
using RalreLor.DB;
using RalreLor.model;
using Shared.Model.split;
using Shared.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace RalreLor.socket
{
    public class SsdpBroadcast
    {
        public Socket sock = null;
        /// <summary>
        /// Unbound socket with SO_BROADCAST set, used only for the periodic SSDP:BROADCAST2
        /// announcement.
        /// </summary>
        public Socket sockSsdp = null;
        public static SsdpBroadcast ssdpBroad = null;
        public IPEndPoint iep;
        /// <summary>
        /// 广播地址: appSettings BroadcastAddress (255.255.255.255 on a real LAN)
        /// </summary>
        public static IPAddress BroadcastAddress = IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"] ?? "255.255.255.255");

        /// <summary>
        /// Builds the shared instance on the first call, which binds the sockets and starts the
        /// three threads; later calls return that same object, and a constructor exception is
        /// rethrown to the caller.
        /// </summary>
        public static SsdpBroadcast CreateInstrance()
        {
            try
            {
                if (ssdpBroad == null)
                {
                    ssdpBroad = new SsdpBroadcast(28990);

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ssdpBroad;
        }

        /// <summary>
        /// The sockets and announcements use this field, 28990, because the constructor assigns its
        /// own parameter and not the field.
        /// </summary>
        public int port = 28990;
        /// <summary>
        /// Checked before each announcement; false skips sending, but the thread keeps sleeping 10
        /// s and checking.
        /// </summary>
        public bool SendBroadcast = true;

        public fs_broadcast sendBroadcast = null;

        /// <summary>
        /// Set true only by DOWNLOAD:START and cleared by any other DOWNLOAD message or an SSDP:SN
        /// announcement; while it is true the scheduler skips the queue entirely.
        /// </summary>
        public bool downLoading = false;

        /// <summary>
        /// Remembers that the queue has held entries, so code 5 with 100 is reported once when the
        /// queue next drains.
        /// </summary>
        public bool StartDown = false;

        /// <summary>
        /// The sockets are created before the threads start, because all three threads use them.
        /// </summary>
        public SsdpBroadcast(int port = 28990)
        {
            port = 28990;
            if (sockSsdp == null)
                CreateRadioBroadcast();
            if (sock == null)
                CreateSocket();
            Thread Receivethd = new Thread(ReceiveBroadcastPacket);
            Receivethd.Start();
            Thread Sendthd = new Thread(SendBroadcastPacket);
            Sendthd.Start();
            Thread Sendthdloop = new Thread(SendDataBroadcastPacket);
            Sendthdloop.Start();
        }

        /// <summary>
        /// Once a second, unless downLoading is set, takes one entry from the front of queueBroad
        /// under its lock. By the entry's state it drops the entry, retries it or sends it a
        /// DOWNLOAD command, and otherwise puts it back, so the queue is walked round-robin. A send
        /// clears bDown, and a timeout, success or failure sets it, so a new DOWNLOAD goes out only
        /// after one of these has set it again.
        /// </summary>
        private void SendDataBroadcastPacket()
        {
            downLoading = false;
            // Seconds allowed after an entry's downTime before the entry counts as timed out. It
            // starts at 30 and is recomputed from each file size sent, and the new value applies
            // to every entry checked afterwards.
            int singleConnectTime = 30;//s

            while (true)
            {
                Thread.Sleep(1000);
                if (!downLoading)
                {
                    lock (SplitMain.CreateInstrance().queueBroad)
                    {
                        // Counted before the dequeue, so it includes the entry being handled; it
                        // feeds the progress ratio below.
                        int queueBroadCount = SplitMain.CreateInstrance().queueBroad.Count();
                        if (SplitMain.CreateInstrance().queueBroad.Count() > 0)
                        {
                            StartDown = true;

                            fs_broadcast result = SplitMain.CreateInstrance().queueBroad.Dequeue();
                            // An entry is timed out when downTime + singleConnectTime is already
                            // past, for example 40 s after a send with singleConnectTime 30; this
                            // only re-arms bDown and does not change the entry's state.
                            if (result.downTime.AddSeconds(singleConnectTime) < DateTime.Now)
                            {
                                SplitMain.CreateInstrance().bDown = true;
                                Console.WriteLine("down timeout " + result.Ip + ": " + DateTime.Now);
                            }
                            switch (result.downloadState)
                            {
                                // A finished entry is not enqueued again, so it leaves the queue
                                // for good.
                                case DownloadState.DownloadSucess:
                                    SplitMain.CreateInstrance().bDown = true;
                                    break;
                                // A failed entry is reset to Initial and put at the back, to be
                                // sent again on a later pass.
                                case DownloadState.DownloadFail:
                                    SplitMain.CreateInstrance().bDown = true;
                                    result.downloadState = DownloadState.Initial;
                                    SplitMain.CreateInstrance().queueBroad.Enqueue(result);

                                    break;
                                case DownloadState.Initial:
                                case DownloadState.DownloadStart:
                                case DownloadState.DownloadOptimised:
                                    // Sends only to an entry whose downloadEmpty is true and only
                                    // while bDown is armed; UpdatequeueBroad sets downloadEmpty on
                                    // a RUNNING or OPTIMISED report.
                                    if (result.downloadEmpty && SplitMain.CreateInstrance().bDown)
                                    {
                                        MrLog log = new MrLog();
                                        log.PrintLog("http", "socket", "sendDownload:" + result.Ip);
                                        string Ip = result.Ip;
                                        // The file is <current directory>\downloads\<SN in upper
                                        // case>.md5; for Sn ab12 it is downloads\AB12.md5.
                                        string md5 = Directory.GetCurrentDirectory() + "\\downloads\\" + result.Sn.ToUpper() + ".md5";
                                        if (File.Exists(md5))
                                        {
                                            // The payload is DOWNLOAD: followed by
                                            // HttpProvider.Port, encoded with Encoding.Default and
                                            // sent to the IP and port recorded for the entry.
                                            byte[] buffer = Encoding.Default.GetBytes("DOWNLOAD:" + HttpProvider.Port);
                                            IPEndPoint iep = new IPEndPoint(IPAddress.Parse(result.Ip), result.Port);
                                            CreateInstrance().sock.SendTo(buffer, iep);
                                            Console.WriteLine("Send:Download:" + result.Ip + ": " + DateTime.Now);
                                            // Restarts the timeout clock for this entry from the
                                            // moment of sending.
                                            result.downTime = DateTime.Now;

                                            if (result.Path != null && result.Path != string.Empty)
                                            {
                                                FileInfo fi = null;
                                                try
                                                {
                                                    fi = new FileInfo(result.Path);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Console.WriteLine(ex.Message);
                                                }
                                                // A file that is gone keeps the last time.
                                                if (fi != null && fi.Exists)
                                                {
                                                    // Allows 1.5 s per MB, rounded up: a 20 MB file
                                                    // gives 30 s, a 7 MB file gives 11 s (10.5 rounded
                                                    // up), and any non-empty file under about 0.67 MB
                                                    // gives 1 s.
                                                    singleConnectTime = Convert.ToInt32(Math.Ceiling(fi.Length / 1024.00 / 1024 * 1.5));//大概一秒钟传输1M
                                                }
                                            }
                                            try
                                            {
                                                string path = Directory.GetCurrentDirectory() + "\\log\\downFile";
                                                if (!Directory.Exists(path))
                                                {
                                                    Directory.CreateDirectory(path);
                                                }
                                                File.AppendAllText(path + "\\log.txt", result.Sn + "-" + result.Ip + " Send:Download\r\n");
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            // Waits a further second while still holding the queue
                                            // lock, so UpdatequeueBroad calls from the receive
                                            // thread wait as well.
                                            Thread.Sleep(1000);
                                        }
                                        else
                                        {
                                            log.PrintLog("http", "socket", "nomd5:" + md5);
                                            // Nothing to fetch yet: the entry leaves the queue, so that
                                            // the queue can drain; the next add queues the device again.
                                            break;
                                        }
                                    }
                                    // Reached both after a send and when the entry was not
                                    // eligible; either way the entry goes to the back and bDown is
                                    // cleared.
                                    SplitMain.CreateInstrance().queueBroad.Enqueue(result);
                                    SplitMain.CreateInstrance().bDown = false;
                                    break;
                                // Any other state is put back unchanged, apart from clearing
                                // bDown.
                                default:
                                    SplitMain.CreateInstrance().bDown = false;
                                    SplitMain.CreateInstrance().queueBroad.Enqueue(result);
                                    break;
                            }

                            // Progress counts tiles as width × height summed over BaseData.smList,
                            // and done tiles as tiles minus the count taken before the dequeue.
                            // For 2×2 and 1×3 layouts (7 tiles) with 3 entries queued, 100 × 4 / 7
                            // = 57.1, which Convert.ToInt32 rounds to 57.
                            int tileCount = 0;
                            foreach (SplitModel item in DB.BaseData.smList)
                            {
                                tileCount += (item.width * item.height);
                            }
                            double ratio = 100 * (tileCount - queueBroadCount);

                            // Code 4 carries that percentage to SplitMain.
                            SplitMain.CreateInstrance().SetTextMessage(4, Convert.ToInt32(ratio / tileCount));
                        }
                        else
                        {
                            if (StartDown)
                            {
                                SplitMain.CreateInstrance().SetTextMessage(5, 100);
                                StartDown = false;
                            }
                            // Waits without holding the queue, which the receive thread updates.
                            Monitor.Wait(SplitMain.CreateInstrance().queueBroad, 5000);
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Every 10 s, when SendBroadcast is true, sends SSDP:BROADCAST2 from the broadcast socket
        /// to BroadcastAddress on port and appends the send result to CalbeTorSend.txt in that
        /// day's log folder. Any error is swallowed and the loop goes on, including a failed write
        /// to the error log in the inner catch.
        /// </summary>
        private void SendBroadcastPacket()
        {
            while (true)
            {
                if (SendBroadcast)
                {
                    try
                    {
                        byte[] buffer = Encoding.Default.GetBytes("SSDP:BROADCAST2");
                        IPEndPoint iep = new IPEndPoint(BroadcastAddress, port);
                        // If the announcement comes back to this host's receive socket, the
                        // BROADCAST2 branch of ReceiveBroadcastPacket ignores it, because its
                        // source is the local IP or 127.0.0.1.
                        int result = sockSsdp.SendTo(buffer, iep);
                        //loger文件夹
                        string path = Directory.GetCurrentDirectory() + "\\log\\" + DateTime.Now.Year.ToString() + DateTime.Now.Month + DateTime.Now.Day;
                        // The folder name is the year, month and day joined without padding; it is
                        // created when missing, before each write.
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        try
                        {
                            File.AppendAllText(path + "\\CalbeTorSend.txt", DateTime.Now + ": SSDP: BROADCAST2" + " sendResult=" + result + "\r\n");

                        }
                        catch (Exception ex)
                        {
                            File.AppendAllText(path + "\\CalbeTorSendError.txt", DateTime.Now + ":" + ex.Message.ToString() + ex.StackTrace.ToString() + "\r\n");

                        }
                    }
                    catch
                    { }
                }

                Thread.Sleep(10000);
            }
        }
        /// <summary>
        /// Blocks on sock for one datagram at a time, up to 1 MB, decodes it as UTF-8 and
        /// dispatches on its leading prefix: SSDP:, JOIN:, DOWNLOAD: or REPORT:. Text with any
        /// other prefix is only logged. Any exception for one datagram is swallowed, and the loop
        /// waits for the next.
        /// </summary>
        private void ReceiveBroadcastPacket()
        {
            while (true)
            {
                EndPoint ep = new IPEndPoint(IPAddress.Any, port);

                try
                {
                    byte[] buffer = new byte[1024 * 1024];
                    int result = sock.ReceiveFrom(buffer, ref ep);
                    string msg = Encoding.UTF8.GetString(buffer, 0, result);

                    IPEndPoint iep = (IPEndPoint)ep;

                    // Any datagram from an IP refreshes Last_time on every client in
                    // SplitMain.wsDc with that IP, before the message is parsed.
                    IEnumerable<wsDeviceClient> forClients = SplitMain.wsDc.Where(x => x.Fs_Broadcast.Ip == iep.Address.ToString());
                    foreach (wsDeviceClient c in forClients)
                    {
                        c.Last_time = DateTime.Now;
                    }
                    try
                    {
                        string path = Directory.GetCurrentDirectory() + "\\log\\" + DateTime.Now.Year.ToString() + DateTime.Now.Month + DateTime.Now.Day;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        File.AppendAllText(path + "\\CalbeTorReceive.txt", DateTime.Now + ":\r\n" + iep.Address.ToString() + "\r\n" + msg + "\r\n\r\n");
                    }
                    catch (Exception ex)
                    {
                    }

                    if (msg.IndexOf("SSDP:") == 0)//SSDP:SN
                    {
                        string strMsg = msg.Replace("SSDP:", string.Empty);
                        // The format is SSDP:JOINED:SN:…; after both prefixes are stripped, the
                        // first colon-separated field is the SN.
                        if (strMsg.Contains("JOINED:"))//SSDP:JOINED:SN:TVInfo:IsJoin
                        {
                            strMsg = strMsg.Replace("JOINED:", string.Empty);
                            string[] splitInfo = strMsg.Split(':');

                            fs_broadcast fs_b = new fs_broadcast();
                            fs_b.Sn = splitInfo[0];
                            fs_b.Ip = iep.Address.ToString();
                            fs_b.Port = iep.Port;


                            broadcast_message bm = new broadcast_message();
                            bm.properties = new fs_broadcast();
                            bm.properties = fs_b;
                           

                            SplitMain.CreateInstrance().ConnectionWsClient(bm.properties);
                            // LOOP wins over SINGLE when both appear, and RANDOM is checked on its
                            // own afterwards, so its ChangeMode call comes last.
                            if (strMsg.Contains("LOOP"))
                            {
                                SplitMain.CreateInstrance().ChangeMode("LOOP");
                            }
                            else if (strMsg.Contains("SINGLE"))
                            {
                                SplitMain.CreateInstrance().ChangeMode("SINGLE");
                            }
                            if (strMsg.Contains("RANDOM"))
                            {
                                SplitMain.CreateInstrance().ChangeMode("RANDOM");
                            }

                        }
                        else if (strMsg != "BROADCAST" && strMsg.Length == 12)  //SSDP:SN
                        {
                            fs_broadcast fs_b = new fs_broadcast();
                            fs_b.Sn = strMsg;
                            fs_b.Ip = iep.Address.ToString();
                            fs_b.Port = iep.Port;


                            broadcast_message bm = new broadcast_message();
                            bm.properties = new fs_broadcast();
                            bm.properties = fs_b;
                            // Acknowledges with SSDP:OK to the sender's address and port before
                            // the client is connected.
                            buffer = Encoding.Default.GetBytes("SSDP:OK");
                            IPEndPoint iep2 = new IPEndPoint(IPAddress.Parse(iep.Address.ToString()), iep.Port);
                            sock.SendTo(buffer, iep2);

                            SplitMain.CreateInstrance().ConnectionWsClient(bm.properties);

                            // Only the first client with this IP that has not yet joined is marked
                            // and sent JOIN, so a repeated announcement does not send JOIN again.
                            wsDeviceClient client = SplitMain.wsDc.Where(x => x.Fs_Broadcast.Ip == iep.Address.ToString() && !x.Fs_Broadcast.IsJoin).FirstOrDefault();
                            if (client != null)
                            {
                                client.Fs_Broadcast.IsJoin = true;
                                byte[] b2 = Encoding.Default.GetBytes("JOIN");
                                sock.SendTo(b2, iep2);
                            }
                            downLoading = false;
                            // With Initial, UpdatequeueBroad changes no entry and keeps the queue
                            // order; the call only writes its log line.
                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.Initial);
                        }
                        else if (strMsg.Contains("BROADCAST2"))
                        {
                            string localip = httpServer.GetLocalIP();
                            if (iep.Address.ToString() != localip && iep.Address.ToString() != "127.0.0.1")//不是本机发送的广播 的提示有相同设备
                            {
                                Console.WriteLine("iep:" + iep.Address.ToString() + " ServerIp:" + localip);
                                SplitMain.CreateInstrance().ShowLanSameClient(iep.Address.ToString());
                            }
                        }

                    }
                    else if (msg.IndexOf("JOIN:") == 0)
                    {
                        try
                        {
                            string path = Directory.GetCurrentDirectory() + "\\log\\" + DateTime.Now.Year.ToString() + DateTime.Now.Month + DateTime.Now.Day;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            File.AppendAllText(path + "\\CalbeTorReceive2.txt", DateTime.Now + ":\r\n" + iep.Address.ToString() + "\r\n" + msg + "\r\n------------分隔线-------------\r\n");
                        }
                        catch (Exception ex)
                        {
                        }
                        string strMsg = msg.Replace("JOIN:", string.Empty);
                        if (strMsg.Contains("OK"))
                        {
                            Console.WriteLine("加入拼接成功!");
                        }
                    }
                    else if (msg.IndexOf("DOWNLOAD:") == 0)
                    {
                        Console.WriteLine("Receive Download:" + iep.Address.ToString() + ":" + msg + ":" + DateTime.Now);
                        string strMsg = msg.Replace("DOWNLOAD:", string.Empty);
                        // Cleared for every DOWNLOAD message, so only START leaves the scheduler
                        // paused.
                        downLoading = false;
                        if (strMsg == "START")
                        {
                            downLoading = true;
                            // DownloadStart is applied only to an entry that is still Initial; see
                            // UpdatequeueBroad.
                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.DownloadStart);

                            wsDeviceClient client = SplitMain.wsDc.Where(x => x.Fs_Broadcast.Ip == iep.Address.ToString()).FirstOrDefault();
                            if (client != null)
                            {
                                client.Fs_Broadcast.IsReadyDown = true;
                            }
                        }
                        else if (strMsg == "SUCCESS")
                        {
                            downLoading = false;

                            // SUCCESS and FAILED both change the entry's state and are
                            // acknowledged by echoing them with :OK back to the sender.
                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.DownloadSucess);
                            buffer = Encoding.Default.GetBytes("DOWNLOAD:SUCCESS:OK");
                            IPEndPoint iep2 = new IPEndPoint(IPAddress.Parse(iep.Address.ToString()), iep.Port);
                            sock.SendTo(buffer, iep2);
                        }
                        else if (strMsg == "FAILED")
                        {
                            downLoading = false;

                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.DownloadFail);
                            buffer = Encoding.Default.GetBytes("DOWNLOAD:FAILED:OK");
                            IPEndPoint iep2 = new IPEndPoint(IPAddress.Parse(iep.Address.ToString()), iep.Port);
                            sock.SendTo(buffer, iep2);
                        }
                        else if (strMsg == "RUNNING")
                        {
                            // RUNNING does not change the state; as DownloadOptimised it marks the
                            // entry downloadEmpty, which makes it eligible for the next DOWNLOAD.
                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.DownloadOptimised);
                        }
                        else if (strMsg == "RESET:START")
                        {
                            // Marks the client ready as START does, but leaves the queue alone;
                            // downLoading has already been cleared above.
                            wsDeviceClient client = SplitMain.wsDc.Where(x => x.Fs_Broadcast.Ip == iep.Address.ToString()).FirstOrDefault();
                            if (client != null)
                            {
                                client.Fs_Broadcast.IsReadyDown = true;
                            }
                        }
                        else if (strMsg == "OPTIMISE:FINISHED" || strMsg == "OPTIMISED")//认为客户端优化完成
                        {
                            Console.WriteLine("表示客户端告知服务器解码完成!send DOWNLOAD:OPTIMISED:OK");
                            UpdatequeueBroad(iep.Address.ToString(), DownloadState.DownloadOptimised);
                            buffer = Encoding.Default.GetBytes("DOWNLOAD:OPTIMISED:OK");
                            IPEndPoint iep2 = new IPEndPoint(IPAddress.Parse(iep.Address.ToString()), iep.Port);
                            sock.SendTo(buffer, iep2);
                        }
                        else
                            Console.WriteLine("好奇怪的指令" + msg);
                    }
                    //此处接收定时关屏数据
                    else if (msg.IndexOf("REPORT:") == 0)
                    {
                        // The text after REPORT:ALARM is read as colon-separated triples of index,
                        // start seconds and end seconds; for example 1:3600:7200 gives one entry.
                        // The list is replaced before parsing, so a field that is not a number, or
                        // a field count that is not a multiple of three, ends parsing and keeps
                        // only the triples read before it.
                        string strMsg = msg.Replace("REPORT:", string.Empty);
                        if (strMsg.IndexOf("ALARM") == 0)
                        {
                            strMsg = strMsg.Replace("ALARM", string.Empty);
                            string[] strArray = strMsg.Split(':');
                            SplitMain.CreateInstrance().listTimingSwitch = new List<splice_timingswitch>();
                            for (int i = 0; i < strArray.Length; i += 3)
                            {
                                SplitMain.CreateInstrance().listTimingSwitch.Add(new splice_timingswitch
                                {
                                    index = Convert.ToInt32(strArray[i]),
                                    startSeconds = Convert.ToInt32(strArray[i + 1]),
                                    endSeconds = Convert.ToInt32(strArray[i + 2])
                                });
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
            }
        }

        /// <summary>
        /// Logs the report to log\downFile\log.txt, then under the queue lock rotates queueBroad
        /// once, dequeuing and re-enqueuing each entry so that order is kept. For entries whose Ip
        /// matches, DownloadFail and DownloadSucess always replace the state, DownloadStart
        /// replaces only Initial, and the other cases only touch downloadEmpty.
        /// </summary>
        private void UpdatequeueBroad(string ip, DownloadState newState)
        {
            try
            {
                string path = Directory.GetCurrentDirectory() + "\\log\\downFile";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                File.AppendAllText(path + "\\log.txt", ip + " receive:" + newState.ToString() + " " + DateTime.Now.ToString() + "\r\n");
            }
            catch (Exception ex)
            {
            }
            string logStr = DateTime.Now + "\r\nUpdatequeueBroad:";
            logStr += "{\r\n";
            // Uses the same lock as the scheduler, so a rotation never interleaves with its
            // dequeue and re-enqueue.
            lock (SplitMain.CreateInstrance().queueBroad)
            {
                int count = SplitMain.CreateInstrance().queueBroad.Count;
                logStr += "count=" + count + " ip=" + ip + " newState=" + newState + "\r\n";
                logStr += "start:\r\n";
                foreach (fs_broadcast it in SplitMain.CreateInstrance().queueBroad)
                {
                    logStr += it.row + "-" + it.column + " " + it.Sn + " " + it.Ip + "  " + it.downloadState + " " + it.dt + "\r\n";
                }
                logStr += "text:\r\n";

                while (count > 0)
                {
                    fs_broadcast fs = SplitMain.CreateInstrance().queueBroad.Dequeue();
                    if (fs.Ip == ip)
                    {
                        // An allowed change is applied to the first matching entry only, and the
                        // break stops the rotation there: with [A, B, C] and B matching, the queue
                        // ends as [C, A, B].
                        if ((newState == DownloadState.DownloadStart && fs.downloadState == DownloadState.Initial) || newState == DownloadState.DownloadFail || newState == DownloadState.DownloadSucess)
                        {
                            fs.downloadState = newState;
                            SplitMain.CreateInstrance().queueBroad.Enqueue(fs);
                            break;
                        }
                        else
                        {
                            // DownloadOptimised sets downloadEmpty, DownloadStart on an entry
                            // already past Initial clears it, and Initial changes nothing.
                            if (newState == DownloadState.DownloadOptimised)
                            {
                                fs.downloadEmpty = true;
                            }
                            else if (newState != DownloadState.Initial)
                            {
                                fs.downloadEmpty = false;
                            }
                        }
                    }

                    SplitMain.CreateInstrance().queueBroad.Enqueue(fs);
                    count--;
                }
                logStr += " result count=" + SplitMain.CreateInstrance().queueBroad.Count + "\r\n";

                foreach (fs_broadcast it in SplitMain.CreateInstrance().queueBroad)
                {
                    logStr += it.row + "-" + it.column + " " + it.Sn + " " + it.Ip + "  " + it.downloadState + " " + it.dt + "\r\n";
                }
                logStr += "}\r\n\r\n";
            }
        }

        /// <summary>
        /// Creates the announcement socket with SO_BROADCAST so that sends to the broadcast address
        /// are allowed; on failure SplitMain.ShowSameClient is called with an empty string, and
        /// sockSsdp may stay null.
        /// </summary>
        private void CreateRadioBroadcast()
        {
            try
            {
                sockSsdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                iep = new IPEndPoint(BroadcastAddress, port);
                sockSsdp.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
            }
            catch (Exception ex)
            {
                SplitMain.CreateInstrance().ShowSameClient("");
            }
        }

        /// <summary>
        /// Binds the receive socket on every local IPv4 address. If Bind throws, for instance
        /// because the port is already in use, ShowSameClient is called and sock is left created
        /// but unbound.
        /// </summary>
        private void CreateSocket()
        {
            try
            {
                sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                sock.Bind(new IPEndPoint(IPAddress.Parse("0.0.0.0"), port));

            }
            catch (Exception ex)
            {
                SplitMain.CreateInstrance().ShowSameClient("");
            }
        }
    }

}
