/*
 * Handles the main window's events: deleting media entries and their downloaded files, clearing
 * all downloads, sending short text commands to devices, marshalling control updates onto the UI
 * thread, owner-drawing the tab strip, and tracking which grid cell holds the selected device.
 * Deletions first change the shared BaseData.Sfm list. The list is then rewritten to the XML file
 * through XmlSerializerData.CreatePO and the list box is refilled, and only after that are files
 * removed from disk. Device commands pick clients from wsDc, by the IsSplit flag or by CurrentSn,
 * and send through the socket of the SsdpBroadcast instance. CurrentSn is set by
 * dataGridView1_CellClick and read by the angle buttons.
 */
using RalreLor.control;
using RalreLor.DB;
using RalreLor.helper;
using RalreLor.model;
using RalreLor.socket;
using Microsoft.Win32;
using Shared.Models;
using SuperSocket.ClientEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WebSocket4Net;

namespace RalreLor
{
    public partial class SplitMain : Form
    {

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Holds the list box text so that the entry found by index can be checked against it
            // below.
            string selectedStr = null;
            int selectIndex = lib_Media.SelectedIndex; //选择索引
            // With no media entries there is nothing to delete, even if the list box shows a
            // selection.
            if (BaseData.Sfm == null || BaseData.Sfm.Count() <= 0)
                return;
            if (selectIndex >= 0)
            {
                selectedStr = lib_Media.SelectedItem.ToString();
                // The selected index is taken to line up with the entries sorted by FileID. For
                // example, FileIDs 7, 3 and 5 sort to 3, 5, 7, and index 1 picks the entry with
                // FileID 5.
                var list = BaseData.Sfm.OrderBy(x => x.FileID).ToList();
                // An index past the end of the sorted list returns without changing anything.
                if (list.Count() < selectIndex + 1) return;
                SplitFileModel Model = list[selectIndex];


                // When the name at that index differs from the shown text, the first entry with
                // that FileName is used instead. Duplicate names resolve to the lowest FileID.
                if (list[selectIndex].FileName != selectedStr)
                {
                    Model = list.FirstOrDefault(x => x.FileName == selectedStr);
                }

                // No entry matches the index or the name, so nothing is removed or saved.
                if (Model == null) return;

                // Changing the shared list, saving the XML and refilling the list box come before
                // the file deletions, so the saved list no longer names the entry even if a file
                // delete below fails.
                BaseData.Sfm.Remove(Model);
                XmlSerializerData XSD = new XmlSerializerData();
                XSD.CreatePO(BaseData.XmlFilePath, BaseData.Sfm);
                LoadMediaList();

                // Runs the FileID-keyed delete before the per-subfolder scan.
                DeleteFile(Model.FileID);
                // Only subfolders of downloads are scanned here. Files lying directly in downloads
                // are left alone.
                string Directorypath = Directory.GetCurrentDirectory() + "/downloads/";

                if (Directory.GetDirectories(Directorypath).Length != 0)
                {
                    foreach (string path in Directory.GetDirectories(Directorypath))
                    {
                        try
                        {
                            DirectoryInfo thisPath = new DirectoryInfo(path);
                            // Each file's lower-cased name is compared with "<FileID>.msk.json"
                            // and "<FileID>.mp4". For FileID 12, "12.MP4" and "12.msk.json" match,
                            // but "112.mp4" does not.
                            foreach (FileInfo file in thisPath.GetFiles())
                            {
                                string maskfileName = Model.FileID.ToString() + ".msk.json";
                                string mediafileName = Model.FileID + ".mp4";
                                if (file.Name.ToLower() == maskfileName || file.Name.ToLower() == mediafileName)
                                {
                                    File.Delete(file.FullName);  //删除该路径下文件  
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure inside one subfolder ends the scan of that subfolder only,
                            // and the loop moves on to the next one.
                            try { string s = ex.Message.ToString(); }
                            catch { };
                        }
                    }
                }

                // Md5() runs last, after the list, the XML file and the media files have all been
                // updated.
                Md5();
            }
        }
        /// <summary>
        /// 删除所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_DeleteAll_Click(object sender, EventArgs e)
        {

            // The same downloads folder that btn_Delete_Click scans, resolved against the current
            // working directory.
            string Directorypath = Directory.GetCurrentDirectory() + "/downloads/";

            //先清空 然后保存
            BaseData.Sfm = new List<SplitFileModel>();
            XmlSerializerData XSD = new XmlSerializerData();
            // Saving the new empty list leaves the XML file with no media entries before any file
            // is touched.
            XSD.CreatePO(BaseData.XmlFilePath, BaseData.Sfm);
            LoadMediaList();

            // Top-level files are handled by extension, compared in upper case. "a.md5" is kept
            // but cut to zero bytes, while "a.mp4" or any other file is deleted.
            DirectoryInfo thisPath = new DirectoryInfo(Directorypath);
            foreach (FileInfo file in thisPath.GetFiles())
            {
                string extension = Path.GetExtension(file.FullName);
                try
                {
                    if (extension.ToUpper() == ".MD5")
                    {
                        FileStream fs = File.Open(file.FullName, FileMode.OpenOrCreate, FileAccess.Write);
                        //这个地方需要注意的是  将Stream设置为0 
                        fs.Seek(0, SeekOrigin.Begin);
                        // SetLength(0) is what drops the old content. Seeking alone would leave
                        // the bytes in place. The file stays so that it still exists afterwards,
                        // only empty.
                        fs.SetLength(0);
                        fs.Flush();
                        fs.Close();
                        fs.Dispose();
                    }
                    else
                    {
                        File.Delete(file.FullName);  //删除该路径下文件  
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be opened or deleted is skipped, and the loop goes on
                    // with the next file.
                    var err = ex.Message;
                }
            }
            // Each subfolder is removed recursively. If that fails it is tried once more, and a
            // second failure is ignored.
            if (Directory.GetDirectories(Directorypath).Length != 0)
            {
                foreach (string path in Directory.GetDirectories(Directorypath))
                {
                    try
                    {
                        Directory.Delete(path, true);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            string s = ex.Message.ToString();
                            Directory.Delete(path, true);
                        }
                        catch { };

                    }
                }
            }

            // Clears the pending broadcast queue and resets the downloading flag, so broadcast
            // state matches the now empty media list.
            queueBroad.Clear();
            SsdpBroadcast.CreateInstrance().downLoading = false;
            // After the FileID-keyed delete with 0, the output and log folders are emptied through
            // the string overload below.
            DeleteFile(0);
            DeleteFile("output");
            DeleteFile("log");
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="DirStr"></param>
        private void DeleteFile(string DirStr = "log")
        {
            // The folder is resolved against the current working directory; a missing folder has
            // nothing to delete.
            string Directorypath = Directory.GetCurrentDirectory() + "/" + DirStr + "/";
            // With no argument the log folder is the one emptied.
            if (!Directory.Exists(Directorypath)) return;
            DirectoryInfo thisPath = new DirectoryInfo(Directorypath);
            // Files are deleted one at a time, and one that fails is skipped. The folder itself is
            // kept and only its contents go.
            foreach (FileInfo file in thisPath.GetFiles())
            {
                try
                {
                    File.Delete(file.FullName);  //删除该路径下文件  
                }
                catch (Exception ex)
                {
                    var err = ex.Message;
                }
            }

            // Subfolders are removed recursively with one retry each. A second failure leaves that
            // subfolder in place.
            if (Directory.GetDirectories(Directorypath).Length != 0)
            {
                foreach (string path in Directory.GetDirectories(Directorypath))
                {
                    try
                    {
                        Directory.Delete(path, true);
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            string s = ex.Message.ToString();
                            Directory.Delete(path, true);
                        }
                        catch { };

                    }
                }
            }
        }


        /// <summary>
        /// Manage 管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Manage_Click(object sender, EventArgs e)
        {
            // Opened without a parent or modal wait, with two empty strings, so this handler
            // returns at once.
            CalbeTorSplitManage manage = new CalbeTorSplitManage(string.Empty, string.Empty);
            manage.Show();
        }
        /// <summary>
        /// Add 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Shown modeless. The add window runs beside the main form.
            AddSplit AS = new AddSplit();
            AS.Show();
        }
        /// <summary>
        /// 修改添加按钮状态
        /// </summary>
        /// <param name="value"></param>
        private void ChangeAddMedia(bool value)
        {
            // When called from another thread, the method calls itself again through Invoke on the
            // form's UI thread. Invoke blocks the caller until the button state has been applied.
            if (lib_Media.InvokeRequired)
            {
                ChangeAddMediaCallback cmd = new ChangeAddMediaCallback(ChangeAddMedia);
                this.Invoke(cmd, new object[] { value });
            }
            else
            {
                btn_AddMedia.Enabled = value;
            }
        }
        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="str"></param>
        private void AddDevices(string[] str)
        {
            // Marshals to the UI thread in the same way before the list box is touched.
            if (lib_Media.InvokeRequired)
            {
                AddDevicesCallback amc = new AddDevicesCallback(AddDevices);
                this.Invoke(amc, new object[] { str });
            }
            else
            {
                // The list box is replaced as a whole, filled in the array's order. An empty array
                // leaves it empty.
                lib_Media.Items.Clear();
                foreach (var item in str)
                {
                    lib_Media.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 标题说明
        /// </summary>
        /// <param name="mainError"></param>
        /// <param name="str"></param>
        public void SetMainText(int mainError, string str)
        {
            // From a worker thread, the same arguments are passed through Invoke. The UI-thread
            // branch sets the window title to str.
            if (this.InvokeRequired)
            {
                SetMainCallback cn = new SetMainCallback(SetMainText);
                this.Invoke(cn, new object[] { mainError, str });
            }
            else
            {
                this.Text = str;
            }
        }
        public void SetConnectionCountText(string str)
        {
            // Checks the label's thread and re-enters through Invoke when needed, then writes str
            // to lab_deviceCount.
            if (lab_deviceCount.InvokeRequired)
            {
                SetConnectionCountLableCallback cn = new SetConnectionCountLableCallback(SetConnectionCountText);
                this.Invoke(cn, new object[] { str });
            }
            else
            {
                lab_deviceCount.Text = str;
            }
        }
        public void SetCountText(string str)
        {
            if (lab_deviceCount.InvokeRequired)
            {
                // From a worker thread the delegate wraps SetConnectionCountText, so both paths
                // end up writing str to the same lab_deviceCount label.
                SetCountLableCallback cn = new SetCountLableCallback(SetConnectionCountText);
                this.Invoke(cn, new object[] { str });
            }
            else
            {
                lab_deviceCount.Text = str;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void SplitMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit raises FormClosing again: that inner call returns at once.
            if (e.CloseReason == CloseReason.ApplicationExitCall)
                return;
            // Application.Exit closes the forms, ExitThread ends this thread's message loop, and
            // Environment.Exit(0) ends the process even if foreground threads are still running.
            // Each step is wrapped so that a failure falls through to the next one.
            try
            {
                Application.Exit();
            }
            catch { }
            try
            {
                Application.ExitThread();
            }
            catch { }
            try
            {
                System.Environment.Exit(0);

            }
            catch { }

        }

        private void btn_Resert_Click(object sender, EventArgs e)
        {
            // Every client flagged IsSplit gets the text "CMD:REBOOT" with SendTo on the shared
            // socket, addressed to its broadcast Ip and Port. No reply is awaited.
            List<wsDeviceClient> list = new List<wsDeviceClient>();
            list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:REBOOT");
                // The Ip is turned into a string and parsed. An address that does not parse throws
                // here, and the remaining devices are not sent the command.
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:REBOOT");
            }
        }

        private void ToolStripMenuItem_Calculation_Click(object sender, EventArgs e)
        {
        }

        private void btn_Bluetooth_Click(object sender, EventArgs e)
        {
            string brthStr = txt_Bluetooth.Text.Trim();
            // The trimmed name is rejected when it is empty, longer than 30 characters, or
            // contains a colon, because it is placed after the colons of "SET:BLUETOOTH:CONNECT:".
            // "Speaker 1" passes, while "Speaker:1" is refused.
            if (brthStr.Length <= 0 || brthStr.Length > 30 || brthStr.Contains(":"))
            {
                // lang 0 selects the English message, and any other value selects the Chinese one.
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("System note: the bluetooth name is illegal(No colons, length between 1-30 characters)");
                }
                else
                {
                    MessageBox.Show("系统提示:蓝牙名称不合法(不能带冒号，长度在1-30个字符之间)");
                }
            }
            else
            {
                // Only the client whose broadcast Sn equals main_id of the first smList entry is
                // addressed, so smList must hold at least one entry. With no matching client
                // nothing is sent and no message appears.
                wsDeviceClient ws = wsDc.FirstOrDefault(x => x.Fs_Broadcast.Sn == BaseData.smList[0].main_id);
                if (ws != null)
                {
                    // IsJoin is set on that client before the command leaves.
                    ws.Fs_Broadcast.IsJoin = true;
                    // Encoded as UTF-8, unlike the other commands, so a non-ASCII name goes out as
                    // UTF-8 bytes.
                    byte[] sendBuf = Encoding.UTF8.GetBytes("SET:BLUETOOTH:CONNECT:" + brthStr);
                    IPEndPoint Point = new IPEndPoint(IPAddress.Parse(ws.Fs_Broadcast.Ip.ToString()), ws.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                    Console.WriteLine("send SET:BLUETOOTH:CONNECT:NAME");
                }
            }
        }
        /// <summary>
        /// Timer 检测IP冲突
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int cnt = 0;
            if (wsDc != null)
            {
                cnt = wsDc.Where(x => x.Fs_Broadcast.IsSplit).Count();
            }
            XmlHelper XmlH = new XmlHelper();
            // The split settings are reloaded from XML on every tick, so a changed lang takes
            // effect at the next tick.
            BaseData.sm = XmlH.GetXmlNodel("root", "split");
            string ip = httpServer.GetLocalIP();
            // Looks for the local IP among the addresses gathered since the last tick. IpAgain is
            // set only when the local IP is the value seen a second time. With local IP a, the
            // list {a, b, a} sets it, but {a, b, b} does not. Nothing here ever clears it.
            HashSet<string> hashSet = new HashSet<string>();
            foreach (var value in IpHelper.ipList)
            {
                if (hashSet.Add(value) == false)
                {
                    if (ip == value)
                    {
                        if (!IpAgain)
                        {
                            IpAgain = true;
                        }
                        break;

                    }
                }
            }
            // The list is emptied and a new enumeration is started, so the next tick checks fresh
            // results.
            IpHelper.ipList.Clear();
            IpHelper hlp = new IpHelper();
            hlp.EnumComputers();
        }
        /// <summary>
        /// 搜索背包 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbx_Search_CheckedChanged(object sender, EventArgs e)
        {
            // Broadcast searching is switched on or off together with the check box.
            SsdpBroadcast.CreateInstrance().SendBroadcast = cbx_Search.Checked;
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 修改tabcontrol皮肤颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The tab being drawn gets its text in black first. The loop below then repaints the
            // whole strip, every tab, on each DrawItem call.
            Rectangle recBack = tabControl1.GetTabRect(e.Index);
            RectangleF recBack2 = tabControl1.GetTabRect(e.Index);
            var g = e.Graphics;
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            Font drawFont = tabControl1.Font;
            SolidBrush fontBrush = new SolidBrush(Color.Black);
            g.DrawString(((TabControl)sender).TabPages[e.Index].Text, drawFont, fontBrush, recBack2, sf);

            // The accent colour for the selected tab is built from three hexadecimal components
            // parsed with base 16.
            Color clucolor = Color.FromArgb(Convert.ToInt32("33",16), Convert.ToInt32("a1", 16), Convert.ToInt32("e0", 16));
            Color bgcolor = Color.Transparent;
            Color lancolor = Color.Transparent;
            Color gancolor = clucolor;

            // The filler colour is the selected page's background, or the accent colour when no
            // tab is selected.
            if (tabControl1.SelectedTab != null)
            {
                gancolor = tabControl1.SelectedTab.BackColor;
            }
            int width = 0;
            int height = 0;
            SolidBrush brush = new SolidBrush(Color.White);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            StringFormat sf2 = new StringFormat();
            sf2.Alignment = StringAlignment.Center;
            sf2.LineAlignment = StringAlignment.Center;
            for (int i = 0; i < tabControl1.TabPages.Count; i++)
            {
                SolidBrush br = null;
                Rectangle tabRect = tabControl1.GetTabRect(i);
                // width adds up all tab widths to place the filler after the last tab, and height
                // ends as the last tab's height.
                width += tabRect.Width;
                height = tabRect.Height;
                // The selected tab is filled with the accent colour and given white text. A
                // one-pixel accent line runs along its bottom edge, with a page-coloured line one
                // pixel below it.
                if (tabControl1.SelectedTab == tabControl1.TabPages[i])
                {
                    br = new SolidBrush(clucolor);
                    e.Graphics.FillRectangle(br, tabRect);
                    Pen bpen = new Pen(lancolor);
                    e.Graphics.DrawRectangle(bpen, tabRect);

                    e.Graphics.DrawLine(new Pen(clucolor), new Point(tabRect.X, tabRect.Y + tabRect.Height), new Point(tabRect.X + tabRect.Width, tabRect.Y + tabRect.Height));
                    e.Graphics.DrawLine(new Pen(gancolor), new Point(tabRect.X, tabRect.Y + tabRect.Height + 1), new Point(tabRect.X + tabRect.Width, tabRect.Y + tabRect.Height + 1));
                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, tabControl1.Font, brush, tabRect, sf2);
                }
                else
                {
                    // An unselected tab is first grown 2 pixels upward and filled with the page
                    // colour, then its inner part, from 4 pixels lower, is filled transparent. A
                    // tab at Y=2 with H=20 fills Y=0 with H=22, then Y=4 with H=18.
                    tabRect = new Rectangle(tabRect.X, tabRect.Y - 2, tabRect.Width, tabRect.Height + 2);
                    e.Graphics.FillRectangle(new SolidBrush(gancolor), tabRect);

                    br = new SolidBrush(bgcolor);
                    tabRect = new Rectangle(tabRect.X, tabRect.Y + 4, tabRect.Width, tabRect.Height - 4);
                    e.Graphics.FillRectangle(br, tabRect);
                    Pen pen = new Pen(lancolor);
                    e.Graphics.DrawRectangle(pen, tabRect);

                    e.Graphics.DrawString(tabControl1.TabPages[i].Text, tabControl1.Font, blackBrush, tabRect, sf2);


                }
            }
            Rectangle re = tabControl1.ClientRectangle;

            // The strip right of the tabs is painted in the page colour, starting 3 pixels past
            // the summed widths. Tabs 80 and 90 wide put it at re.X+173, and it is height+1 tall
            // to cover the line under the tabs.
            Rectangle r2 = new Rectangle(re.X + width + 3, re.Y, re.Width - width, height + 1);

            //绘制矩形  
            e.Graphics.FillRectangle(new SolidBrush(gancolor), r2);
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the other mode is picked and this one is cleared.
            if (!radioButton1.Checked) return;
            // The command goes out in two full passes, so each IsSplit device gets it twice. The 2
            // ms sleeps run on the UI thread, about 4 ms per device.
            List<wsDeviceClient> list = new List<wsDeviceClient>();
            list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:LOWLIGHT");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:LOWLIGHT");
                Thread.Sleep(2);
            }
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:LOWLIGHT");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:LOWLIGHT");
                Thread.Sleep(2);
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // As in the low-light handler, only the button that has just become checked sends
            // anything.
            if (!radioButton2.Checked) return;

            List<wsDeviceClient> list = new List<wsDeviceClient>();
            // Sends "CMD:HILIGHT" twice to each IsSplit device, once per pass, with 2 ms sleeps
            // between sends.
            list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:HILIGHT");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:HILIGHT");
                Thread.Sleep(2);
            }
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:HILIGHT");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:HILIGHT");
                Thread.Sleep(2);
            }
        }

        private void btn_OpenAngle_Click(object sender, EventArgs e)
        {
            List<wsDeviceClient> list = new List<wsDeviceClient>();
            // Sends once to each IsSplit device, with no pause between sends.
            list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:OPENANGLE");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:OPENANGLE");

            }
        }

        private void btn_CloseAngle_Click(object sender, EventArgs e)
        {
            List<wsDeviceClient> list = new List<wsDeviceClient>();
            // Sends once to each IsSplit device, the counterpart of the open-angle command.
            list = wsDc.Where(x => x.Fs_Broadcast.IsSplit).ToList();
            foreach (var item in list)
            {
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:CLOSEANGLE");
                IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                Console.WriteLine("SEND CMD:CLOSEANGLE");

            }
        }

        private void btn_reduce_Click(object sender, EventArgs e)
        {
            // CurrentSn comes from the last grid cell clicked that held a device. With none
            // selected, a prompt in the current UI language is shown instead.
            if (CurrentSn != string.Empty)
            {
                List<wsDeviceClient> list = new List<wsDeviceClient>();
                // Matches on the client's own Sn, not the broadcast Sn, so every client with that
                // serial is sent the command.
                list = wsDc.Where(x => x.Sn == CurrentSn).ToList();
                foreach (var item in list)
                {
                    byte[] sendBuf = Encoding.Default.GetBytes("CMD:ANGLESUB");
                    IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                    Console.WriteLine("SEND CMD:ANGLESUB");
                }
            }
            else
            {
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("Please select equipment!");
                }
                else
                {
                    MessageBox.Show("请选择设备!");
                }

            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            if (CurrentSn != string.Empty)
            {
                List<wsDeviceClient> list = new List<wsDeviceClient>();
                list = wsDc.Where(x => x.Sn == CurrentSn).ToList();
                // The buffer is built once and reused for every matching client.
                byte[] sendBuf = Encoding.Default.GetBytes("CMD:ANGLEADD");
                foreach (var item in list)
                {
                    IPEndPoint Point = new IPEndPoint(IPAddress.Parse(item.Fs_Broadcast.Ip.ToString()), item.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(sendBuf, Point);
                    Console.WriteLine("SEND CMD:ANGLEADD");
                }
            }
            else
            {
                if (BaseData.sm.lang == 0)
                {
                    MessageBox.Show("Please select equipment!");
                }
                else
                {
                    MessageBox.Show("请选择设备!");
                }
            }
        }
        /// <summary>
        /// DataGridViewDoubleClick 打开选择设备窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // The clicked column and row and the grid's number are stored in SelectDevice's static
            // fields before the dialog opens. The number comes from the control name, so
            // "dataGridView3" gives 3, and a name without digits makes Convert.ToInt32 throw.
            SelectDevice.CurrentColumn = e.ColumnIndex;//列
            SelectDevice.CurrentRow = e.RowIndex;//行
            SelectDevice.SpliceIndex = Convert.ToInt32(dataGridView.Name.Replace("dataGridView", string.Empty));
            // The splice tab index is remembered here, and SplitMain_Activated restores it after
            // rebuilding the grids.
            dataGridViewSelectItemIndex = tbc_SpliceFrameWork.SelectedIndex;
            SelectDevice SD = new SelectDevice();
            // ShowDialog blocks until the device window closes, so the refresh below sees whatever
            // it changed.
            SD.ShowDialog();
            // Without a window manager (Mono under Xvfb) closing the dialog raises no Activated.
            SplitMain_Activated(this, EventArgs.Empty);

        }
        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            if (BaseData.sm.lang == 0)
            {
                // Only .mov and .mp4 files are offered, with the label in the current UI language.
                op.Filter = "The media file|*.mov;*.mp4";
            }
            else
            {
                op.Filter = "媒体文件|*.mov;*.mp4";
            }

            if (op.ShowDialog() == DialogResult.OK)
            {
                // The path is copied only when the user confirms. Cancelling leaves the text box
                // as it was.
                txt_FileName.Text = op.FileName;
            }
        }

        /// <summary>
        /// Change tab
        /// </summary>
        public void ChangeTab()
        {
            // Switches the main tab control to tabPage2.
            tabControl1.SelectedTab = tabPage2;
        }
        /// <summary>
        /// 显示触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SplitMain_Activated(object sender, EventArgs e)
        {
            // Rebuilds the grids each time the form is activated. The saved tab index is applied
            // last, after all grids are rebuilt.
            LoadDataGridViewSn();
            //展示未创建拼接的设备
            LoadDataGridView();
            //保证datagridview不做编辑
            RefreshDataGrid(0, 0);
            //切换后显示原有的DataGridView
            tbc_SpliceFrameWork.SelectedIndex = dataGridViewSelectItemIndex ;
        }
        /// <summary>
        /// dataGridView1_CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on row or column headers report -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1) //列为-1行为-1 则不需要操作
                return;
            DataGridView dataGridView = (DataGridView)sender;

            // The cell and its indexes are recorded even for an empty cell, while CurrentSn below
            // changes only for a cell that holds a device.
            CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

            CurrentColumnIndex = e.ColumnIndex;
            CurrentRowIndex = e.RowIndex;

            // Empty cells, cells with no value and cells holding "0" carry no device.
            if (CurrentCell != null && CurrentCell.Value != null && CurrentCell.Value.ToString() != "" && CurrentCell.Value.ToString() != "0")
            {
                string sn = CurrentCell.Value.ToString().Trim();
                // Clicking the same serial twice toggles it: the first click leaves listCurrentSn
                // as [sn], the second empties it. A different serial replaces the old one.
                // CurrentSn is set to the clicked serial either way.
                if (listCurrentSn.Contains(sn))
                {
                    listCurrentSn.Clear();
                }
                else
                {
                    listCurrentSn.Clear();
                    listCurrentSn.Add(sn);
                }
                // JOIN goes to the first client with that serial. If none is connected, nothing is
                // sent but the selection is still updated.
                wsDeviceClient ws = wsDc.FirstOrDefault(x => x.Sn == sn);
                if (ws != null)
                {
                    //发送确认加入指令
                    byte[] buf = Encoding.Default.GetBytes("JOIN");
                    IPEndPoint point = new IPEndPoint(IPAddress.Parse(ws.Fs_Broadcast.Ip), ws.Fs_Broadcast.Port);
                    SsdpBroadcast.CreateInstrance().sock.SendTo(buf, point);
                    Console.WriteLine("发送加入拼接指令:" + ws.Sn);
                }
                
                CurrentSn = sn;
            }
        }
    }
}
