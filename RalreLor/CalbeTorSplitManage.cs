/*
 * Shows a splicing layout of display screens as a grid of serial numbers and sends control
 * commands to the screens through their WebSocket clients. The layout lives in the shared
 * BaseData.sm, read from XML when the form loads, and each screen's connection is looked up in
 * SplitMain.wsDc by serial number. Every timer tick rebuilds the grid from BaseData.sm, resizes
 * the form around it and colours online screens green. A cell click selects one screen for the
 * angle and main-host buttons, while the open, close, brightness and resend actions walk the whole
 * layout and send one JSON message per matched screen.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;
using Shared.Models;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using WebSocket4Net;

namespace RalreLor
{
    public partial class CalbeTorSplitManage : Form
    {
        public CalbeTorSplitManage(string text,string text1)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Layout id of the selected screen, taken from BaseData.sm.items on cell click; angle
        /// commands use it as destination and properties id, and the main-host message uses it as
        /// source.
        /// </summary>
        int CurrentDevId = 0;
        DataGridViewCell CurrentCell = null;
        /// <summary>
        /// Serial number of the selected screen; an empty string means nothing is selected, and the
        /// angle and main-host buttons refuse to act then.
        /// </summary>
        string CurrentSn = string.Empty;
        /// <summary>
        /// Grid position of the last clicked cell, -1 until a cell is clicked; LoadDataGridView
        /// uses it to restore the current cell after each rebuild, because rebinding the data
        /// source replaces all rows and cells.
        /// </summary>
        int CurrentRowIndex = -1;
        int CurrentColumnIndex = -1;
        bool adjustment = false;
        Rectangle[] rects;
        private void CalbeTorSplitManage_Load(object sender, EventArgs e)
        {
            // The layout must be in BaseData.sm before the grid methods run, since all three read
            // its width, height and items.
            XmlHelper xh = new XmlHelper();
            BaseData.sm = xh.GetXmlNodel("root", "split");
            // Order matters: binding creates the columns and rows that LoadDataGridView sizes by
            // index, and RefreshDataGrid then colours the cells of that new binding.
            LoadDataGridViewSn();
            LoadDataGridView();
            RefreshDataGrid();
            // Checking this button raises its CheckedChanged handler, so opening the form sends
            // the high-brightness command (brightness 15) to every layout screen that has a client
            // with a socket.
            this.radioButton2.Checked = true;
        }

        #region 方法
        #region 刷新Grid的显示背景颜色
        /// <summary>
        /// A cell turns green only when some client has a non-null socket in the Open state and a
        /// serial number equal to the trimmed cell text; every other cell is set back to black, so
        /// a screen that drops off turns black on the next tick.
        /// </summary>
        private void RefreshDataGrid()
        {
            //循环Grid设备是否有连接，如果连接上就设置颜色
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                for (int j = 0; j < dataGridView1.ColumnCount; j++)
                {
                    DataGridViewCell dgvc = dataGridView1.Rows[i].Cells[j];
                    if (dgvc != null)
                    {
                        // The client list is scanned once per cell, so the work per tick grows
                        // with the number of cells times the number of clients.
                        wsDeviceClient s = SplitMain.wsDc.Where(o => o.WsSocket != null).ToList().Where(x => x.WsSocket != null & x.Sn == dgvc.Value.ToString().Trim() & x.WsSocket.State() == WebSocketState.Open).FirstOrDefault();
                        if (s != null)
                        {
                            dgvc.Style.ForeColor = Color.Green;
                        }
                        else
                        {
                            dgvc.Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }
        #endregion

        #region 加载Grid的Sn
        /// <summary>
        /// 加载Grid的Sn
        /// </summary>
        private void LoadDataGridViewSn()
        {
            // Builds one string column per layout column, named "1" up to width, and one row per
            // layout row; for a 3 by 2 layout the table has columns "1", "2", "3" and two rows.
            DataTable dt = new DataTable();
            for (int i = 0; i < BaseData.sm.width; i++)
            {
                dt.Columns.Add((i + 1).ToString(), typeof(string));
            }
            for (int j = 0; j < BaseData.sm.height; j++)
            {
                DataRow dr = dt.NewRow();
                for (int x = 0; x < BaseData.sm.width; x++)
                {
                    // items is indexed [row, column], so items[j, x] fills row j, column x of the
                    // table.
                    dr[x] = BaseData.sm.items[j, x].sn;
                }
                dt.Rows.Add(dr);
            }

            // Rebinding drops the cell styles and the current cell, which is why the tick follows
            // it with LoadDataGridView and RefreshDataGrid.
            dataGridView1.DataSource = dt;

        }
        #endregion

        #region 加载Grid大小
        /// <summary>
        /// 加载Grid大小
        /// </summary>
        private void LoadDataGridView()
        {
            // Headers are hidden so every visible cell is one screen position, and the new-row
            // line is turned off so RowCount equals the layout height.
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ColumnHeadersVisible = false;
            dataGridView1.AllowUserToAddRows = false;
            // Restores the selection saved by the cell click; the saved indices must still fall
            // inside the reloaded layout.
            if (CurrentRowIndex >= 0 && CurrentColumnIndex >= 0)
                dataGridView1.CurrentCell = dataGridView1.Rows[CurrentRowIndex].Cells[CurrentColumnIndex];
            //获取当前屏幕的分辨率
            int w = Screen.PrimaryScreen.Bounds.Width;
            // The form is first sized to the whole primary screen only so the cell size below can
            // be derived from it; width and height are set again at the end.
            int h = Screen.PrimaryScreen.Bounds.Height;
            //主界面窗体大小初始化 
            this.Width = w;
            this.Height = h;
            this.Top = 0;
            this.Left = 0;
            //计算GridView每一个表格的个数
            int cellWidth = (this.Width - 270) / BaseData.sm.width;
            int cellHeight = (this.Height - 270) / BaseData.sm.height;
            if (cellHeight < cellWidth) cellWidth = cellHeight;
            //设置表格的宽度
            for (int i = 0; i < BaseData.sm.width; i++)
            {
                dataGridView1.Columns[i].Width = cellWidth;
            }
            //设置表格的高度
            for (int i = 0; i < BaseData.sm.height; i++)
            {
                // Row heights also use cellWidth, which after the comparison above holds the
                // square side.
                dataGridView1.Rows[i].Height = cellWidth;
            }
            //必须在宽高后面设置，如果在表格设置之前设置GridView的大小会显示不全
            dataGridView1.Height = BaseData.sm.height * cellWidth + 3;
            dataGridView1.Width = BaseData.sm.width * cellWidth + 3;
            // Buttons and radio buttons are stacked 30 pixels apart in a column 30 pixels right of
            // the grid. With the grid at (21, 38) and the 1083-pixel-wide grid from the 4 by 3
            // example, the column starts at top 48 and left 1134.
            int t = dataGridView1.Top + 10;
            int l = dataGridView1.Left + dataGridView1.Width + 30;
            this.btn_Open.Top = t;
            this.btn_Open.Left = l;
            t += 30;
            this.btn_Close.Top = t;
            this.btn_Close.Left = l;
            t += 30;
            this.btn_reduce.Top = t;
            this.btn_reduce.Left = l;
            t += 30;
            this.btn_add.Top = t;
            this.btn_add.Left = l;
            t += 30;
            this.btn_IsMain.Top = t;
            this.btn_IsMain.Left = l;
            t += 30;
            this.btn_AgainSend.Top = t;
            this.btn_AgainSend.Left = l;
            t += 30;
            this.radioButton1.Top = t;
            this.radioButton1.Left = l;
            t += 30;
            this.radioButton2.Top = t;
            this.radioButton2.Left = l;
            // The form width is the larger of the button column plus 120 and the label's right
            // edge plus 20; in the example that is 1134 + 120 = 1254.
            this.Width = btn_Open.Left + 120 > label1.Left + label1.Width + 20 ? btn_Open.Left + 120 : label1.Left + label1.Width + 20;
            // The form height is the grid bottom plus 80 but never below 340; the example gives 38
            // + 813 + 80 = 931.
            if (dataGridView1.Top + dataGridView1.Height + 80 > 340)
            {
                this.Height = dataGridView1.Top + dataGridView1.Height + 80;
            }
            else
            {
                this.Height = 340;
            }
        }
        #endregion

        #region 加载GridView，初始化Gridview所有数据
        private void btn_Clear_Click(object sender, EventArgs e)
        {
         
        }
        #endregion

        #region 获取拼接模式的table
        private void GetSplitTable()
        {

        }
        #endregion

        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            string s = "";
        }

        private void listView1_Click(object sender, EventArgs e)
        {
            string s = "";
        }
        #endregion

        /// <summary>
        /// Publishes the double-clicked row and column through SelectDevice's static fields, then
        /// opens SelectDevice as a modal dialog, so this handler returns only after that dialog
        /// closes.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //将被点击到的表格的行和列值放在静态类中共配置使用
            SelectDevice.CurrentColumn = e.ColumnIndex;
            SelectDevice.CurrentRow = e.RowIndex;
            //获取设备信息
            string sn = dataGridView1[e.ColumnIndex, e.RowIndex].Value.ToString();
            SelectDevice sd = new SelectDevice();
            sd.ShowDialog();


        }

        private void CalbeTorSplitManage_Activated(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 循环进行刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tim_Refresh_Tick(object sender, EventArgs e)
        {
            // Runs every 2000 ms from the designer timer, so changes to BaseData.sm and to
            // connection states show up on the next tick; the calls keep the same order as in the
            // load handler.
            LoadDataGridViewSn();
            LoadDataGridView();
            RefreshDataGrid();
        }
        /// <summary>
        /// 按下角度减的时候执行代码减少角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_reduce_Click(object sender, EventArgs e)
        {
            // Sends one angle command (value 16) to the selected screen only; adjustment_value 0
            // here and 1 in btn_add_Click tell the two directions apart. The selected serial must
            // match a client whose socket is Open, otherwise the user is told the device is
            // offline and nothing is sent.
            if (CurrentSn != string.Empty)
            {
                wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == CurrentSn && x.WsSocket?.State() == WebSocketState.Open).FirstOrDefault();
                if (dc == null)
                {
                    MessageBox.Show("系统提示:选中的设备不在线!");
                }
                else
                {
                    control_message model = new control_message();
                    model.cmd = eMqCmd.wsDevControl;
                    model.destination = CurrentDevId;
                    // The order field takes the next send index from the same connection that
                    // carries the message.
                    model.order = dc.WsSocket.GetSendIndex();
                    model.pack_count = 1;
                    model.pack_order = 1;
                    model.properties = new fs_control()
                    {
                        adjustment_value = 0,
                        brightness_value = 0,
                        file_id = 0,
                        id = CurrentDevId.ToString(),
                        type = 1,
                        value = 16,
                    };
                    dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));
                }
            }
            else
            {
                MessageBox.Show("请选择设备!");
            }
        }

        #region 按下增加16的时候执行的代码来增加角度
        /// <summary>
        /// 按下增加16的时候执行的代码来增加角度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Same message as btn_reduce_Click except adjustment_value is 1; both need a selected
            // screen with an open connection.
            if (CurrentSn != string.Empty)
            {
                wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == CurrentSn && x.WsSocket?.State() == WebSocketState.Open).FirstOrDefault();
                if (dc == null)
                {
                    MessageBox.Show("系统提示:选中的设备不在线!");
                }
                else
                {
                    control_message model = new control_message();
                    model.cmd = eMqCmd.wsDevControl;
                    model.destination = CurrentDevId;
                    model.order = dc.WsSocket.GetSendIndex();
                    model.pack_count = 1;
                    model.pack_order = 1;
                    model.properties = new fs_control()
                    {
                        adjustment_value = 1,
                        brightness_value = 0,
                        file_id = 0,
                        id = CurrentDevId.ToString(),
                        type = 1,
                        value = 16,
                    };
                    dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));
                }
            }
            else
            {
                MessageBox.Show("请选择设备!");
            }
        }
        #endregion

        #region 获取被配置设备的设备唯一码
        /// <summary>
        /// 获取被配置设备的设备唯一码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on a header report index -1 and leave the current selection unchanged.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {

            }
            else
            {
                // The position is saved even for an empty cell, so the next tick puts the focus
                // back there while CurrentSn is cleared below.
                CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                CurrentColumnIndex = e.ColumnIndex;
                CurrentRowIndex = e.RowIndex;
                // Empty cells and "0" select no screen, so no command goes to one picked before.
                if (CurrentCell != null && CurrentCell.Value != null && CurrentCell.Value.ToString() != "" && CurrentCell.Value.ToString() != "0")
                {
                    CurrentSn = CurrentCell.Value.ToString().Trim();
                    // Commands to this screen carry its id.
                    CurrentDevId = BaseData.sm.items[e.RowIndex, e.ColumnIndex].id;
                }
                else
                {
                    CurrentSn = string.Empty;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends the command with value 18, which the button text labels as closing angle
        /// adjustment, to every non-empty layout cell whose serial matches a client with a socket.
        /// Unlike the per-screen buttons it does not require the Open state and shows no message;
        /// destination and id come from each cell's own layout id.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            //循环整个表格是否有设备
            for (int i = 0; i < BaseData.sm.height; i++)
            {
                for (int j = 0; j < BaseData.sm.width; j++)
                {
                    if (BaseData.sm.items[i, j].sn == string.Empty)
                    {
                    }
                    else
                    {
                        //获取总设备对象ws
                        wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn).FirstOrDefault();
                        if (dc == null)
                        {

                        }
                        else
                        {
                            if (BaseData.sm.items[i, j].sn == dc.Sn)
                            {
                                //当找到对象的时候关闭角度调节
                                if (dc != null && dc.WsSocket != null)
                                {
                                    control_message model = new control_message();
                                    model.cmd = eMqCmd.wsDevControl;
                                    model.destination = BaseData.sm.items[i, j].id;
                                    model.order = dc.WsSocket.GetSendIndex();
                                    model.pack_count = 1;
                                    model.pack_order = 1;
                                    model.properties = new fs_control()
                                    {
                                        adjustment_value = 0,
                                        brightness_value = 0,
                                        file_id = 0,
                                        id = BaseData.sm.items[i, j].id.ToString(),
                                        type = 1,
                                        value = 18,
                                    };
                                    adjustment = dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));


                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Same walk as btn_Close_Click but with value 17, which the button text labels as opening
        /// angle adjustment; cells with an empty serial or no matching client are skipped.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            //循环整个表格是否有设备
            for (int i = 0; i < BaseData.sm.height; i++)
            {
                for (int j = 0; j < BaseData.sm.width; j++)
                {
                    if (BaseData.sm.items[i, j].sn == string.Empty)
                    {
                    }
                    else
                    {
                        wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn).FirstOrDefault();
                        if (dc == null)
                        {

                        }
                        else
                        {
                            if (BaseData.sm.items[i, j].sn == dc.Sn)
                            {
                                if (dc != null && dc.WsSocket != null)
                                {
                                    control_message model = new control_message();
                                    model.cmd = eMqCmd.wsDevControl;
                                    model.destination = BaseData.sm.items[i, j].id;
                                    model.order = dc.WsSocket.GetSendIndex();
                                    model.pack_count = 1;
                                    model.pack_order = 1;
                                    model.properties = new fs_control()
                                    {
                                        adjustment_value = 0,
                                        brightness_value = 0,
                                        file_id = 0,
                                        id = BaseData.sm.items[i, j].id.ToString(),
                                        type = 1,
                                        value = 17,
                                    };
                                    adjustment = dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));


                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Makes the selected screen the main host of the splice. One setting_splicing_message is
        /// reused: for each non-empty cell its destination, 1-based row and column, id and is_main
        /// flag are rewritten and the object is serialized at once, so each message carries only
        /// that cell's values.
        /// </summary>
        private void btn_IsMain_Click(object sender, EventArgs e)
        {
            if (CurrentSn == string.Empty)
            {
                MessageBox.Show("请选择设备!");
            }
            else
            {
                //使用来获取修改是否成功
                bool buseful = true;
                // The selected screen must itself be online, because its socket supplies main_ip
                // for every message and the saved layout.
                wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == CurrentSn && x.WsSocket?.State() == WebSocketState.Open).FirstOrDefault();
                if (dc != null)
                {
                    //给设备发送主机设置请求
                    setting_splicing_message model = new setting_splicing_message();
                    model.cmd = eMqCmd.wsSettingSplicing;
                    model.pack_count = 1;
                    model.pack_order = 1;
                    model.source = CurrentDevId;
                    model.version_code = 1;
                    model.properties = new fs_setting_splicing();
                    model.properties.total_column = BaseData.sm.width;
                    model.properties.total_row = BaseData.sm.height;
                    //循环发送给每个设备
                    for (int i = 0; i < BaseData.sm.height; i++)
                    {
                        for (int j = 0; j < BaseData.sm.width; j++)
                        {
                            if (BaseData.sm.items[i, j].sn == string.Empty)
                            {
                            }
                            else
                            {
                                model.destination = BaseData.sm.items[i, j].id;
                                model.properties.column = j + 1;
                                model.properties.row = i + 1;
                                model.properties.id = BaseData.sm.items[i, j].id.ToString();
                                // is_main is 1 only for the cell whose serial equals the selected
                                // screen's; for a 2 by 2 layout with the selected screen at row 1,
                                // column 2, that cell gets 1 and the other three get 0.
                                model.properties.is_main = BaseData.sm.items[i, j].sn == dc.Sn ? 1 : 0;
                                model.properties.main_ip = dc.WsSocket.ip;
                                // Cells whose screen is offline are skipped without sending and
                                // without clearing buseful; only a SendMessage that returns false
                                // marks the run as failed.
                                wsDeviceClient client = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn && x.WsSocket?.State() == WebSocketState.Open).FirstOrDefault();
                                if (client != null)
                                {
                                    // Each message takes the next send index of the connection it goes out on.
                                    model.order = client.WsSocket.GetSendIndex();
                                    bool bs = client.WsSocket.SendMessage(JsonConvert.SerializeObject(model));
                                    if (bs == false) buseful = false;
                                }
                                // The 200 ms wait blocks the UI thread once for every non-empty
                                // cell, online or not, so a 12-screen layout freezes the form for
                                // about 2.4 seconds.
                                Task.Delay(200).Wait();
                            }
                        }
                    }
                    // The new main host is stored in BaseData.sm and saved through
                    // BaseData.UpdateSplitData whether or not every send succeeded.
                    BaseData.sm.main_id = dc.Sn;
                    BaseData.sm.main_ip = dc.WsSocket.ip;
                    BaseData.UpdateSplitData(BaseData.sm);
                    if (buseful)
                    {
                        MessageBox.Show("系统提示:主机设置成功!");
                    }
                    else
                    {
                        MessageBox.Show("系统提示:设置失败,请检查拼接中是否有设备不在线!");

                    }
                }
                else
                {
                    MessageBox.Show("系统提示:当前选中的设备不在线!");
                }

            }
        }


        private void trackBar1_Scroll(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires for the button that loses its check as well as the one that gains
        /// it, so each handler sends only when its own button is checked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton1.Checked) return;
            // Normal mode sends brightness 7 in a command with value 7;
            // radioButton2_CheckedChanged sends the same command with 15. One control_message is
            // reused and only its properties are replaced for each screen before serialization.
            int brightness = 7;
            control_message model = new control_message();
            model.cmd = eMqCmd.wsDevControl;
            model.pack_count = 1;
            model.pack_order = 1;
            for (int i = 0; i < BaseData.sm.height; i++)
            {
                for (int j = 0; j < BaseData.sm.width; j++)
                {
                    // Screens with an empty serial, no matching client or no socket are skipped;
                    // the Open state is not checked here.
                    if (BaseData.sm.items[i, j].sn == string.Empty)
                    {
                    }
                    else
                    {
                        wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn).FirstOrDefault();
                        if (dc == null)
                        {

                        }
                        else
                        {
                            if (BaseData.sm.items[i, j].sn == dc.Sn)
                            {
                                if (dc != null && dc.WsSocket != null)
                                {
                                    // Here the id comes from the client's own Id, whereas the
                                    // selected screen's angle commands use CurrentDevId.
                                    model.properties = new fs_control()
                                    {
                                        adjustment_value = 0,
                                        brightness_value = brightness,
                                        file_id = 0,
                                        id = dc.Id.ToString(),
                                        type = 1,
                                        value = 7,
                                    };
                                    dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));

                                }
                            }
                        }
                    }

                }
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioButton2.Checked) return;
            // High mode uses brightness 15 and also runs once when the form loads and checks this
            // button.
            int brightness = 15;
            control_message model = new control_message();
            model.cmd = eMqCmd.wsDevControl;
            model.pack_count = 1;
            model.pack_order = 1;
            for (int i = 0; i < BaseData.sm.height; i++)
            {
                for (int j = 0; j < BaseData.sm.width; j++)
                {
                    if (BaseData.sm.items[i, j].sn == string.Empty)
                    {
                    }
                    else
                    {
                        wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn).FirstOrDefault();
                        if (dc == null)
                        {

                        }
                        else
                        {
                            if (BaseData.sm.items[i, j].sn == dc.Sn)
                            {
                                if (dc != null && dc.WsSocket != null)
                                {
                                    model.properties = new fs_control()
                                    {
                                        adjustment_value = 0,
                                        brightness_value = brightness,
                                        file_id = 0,
                                        id = dc.Id.ToString(),
                                        type = 1,
                                        value = 7,
                                    };
                                    dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));

                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Resends the current plan's file list: for each file in BaseData.Sfm, every non-empty
        /// cell whose screen has an open socket gets one file_transfer message. Files form the
        /// outer loop, so every screen receives the first file before any receives the second.
        /// </summary>
        private void btn_AgainSend_Click(object sender, EventArgs e)
        {
            //使用来获取修改是否成功
            bool buseful = true;
            //获取当前设置好的拼接方案
            SplitModel sm = BaseData.sm;
            //循环当前设置好的拼接方案的文件列表
            foreach (var file in BaseData.Sfm)
            {
                //循环每一行的设备
                for (int i = 0; i < BaseData.sm.height; i++)
                {
                    //再次循环每一列的设备
                    for (int j = 0; j < BaseData.sm.width; j++)
                    {
                        //如果为空就执行下一个循环
                        if (BaseData.sm.items[i, j].sn == string.Empty)
                        {
                        }
                        else
                        {
                            //使用linq筛选出ws属性里面的sn相等的并且socket是为open的状态的值
                            wsDeviceClient dc = SplitMain.wsDc.Where(x => x.Sn == BaseData.sm.items[i, j].sn && x.WsSocket?.State() == WebSocketState.Open).FirstOrDefault();
                            if (dc == null)
                            {

                            }
                            else
                            {
                                //创建并实例化重传消息对象
                                file_transfer model = new file_transfer();
                                model.cmd = eMqCmd.wsAgainTransferFiles;
                                model.destination = BaseData.sm.items[i, j].id;
                                model.order = dc.WsSocket.GetSendIndex();
                                model.pack_count = 1;
                                model.pack_order = 1;
                                model.source = 0;
                                model.version_code = 1;
                                fs_file_transfer properties = new fs_file_transfer();
                                properties.display_mode = file.DisplayMode;
                                properties.file_id = file.FileID;
                                properties.file_name = file.FileName;
                                properties.file_type = file.FileType;
                                properties.id = BaseData.sm.items[i, j].id.ToString();
                                // Level and position come from merge using the file's display
                                // mode, the 1-based row and column (the top-left cell is 1, 1) and
                                // the whole layout.
                                properties.level = merge.GetLevel(file.DisplayMode, i + 1, j + 1, sm);
                                properties.pack_number = 0;
                                properties.play_count = 0;
                                properties.position = merge.GetPosition(file.DisplayMode, i + 1, j + 1, sm);
                                properties.residence_time = file.ResidenceTime;
                                properties.type = 1;
                                model.properties = properties;
                                //发送消息对象
                                buseful = dc.WsSocket.SendMessage(JsonConvert.SerializeObject(model));
                                // The 200 ms wait follows each message actually sent and blocks
                                // the UI thread; 3 files for 4 online screens make 12 messages and
                                // about 2.4 seconds of blocking.
                                Task.Delay(200).Wait();
                            }
                        }
                    }
                }
            }
        }
    }
}
