/*
 * Runs the main splice window: it builds one read-only grid tab per layout in BaseData.smList,
 * showing each panel's sn, sizes every grid into square cells, and colours cells by whether that
 * device was seen recently. The layout data is shared through BaseData (sm, smList, Sfm), and
 * device sightings come from wsDc. SplitMain_Load fixes the call order: LoadDataGridViewSn must
 * create the grids before LoadDataGridView and RefreshDataGrid look them up by name. It also holds
 * the single shared instance of the form, reached through CreateInstrance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Timers;
using System.Web.Script.Serialization;
using System.Threading;
using Accord.Video.FFMPEG;
using RalreLor.DB;
using RalreLor.model;
using RalreLor.control;
using RalreLor.socket;
using RalreLor.helper;
using System.Collections;

namespace RalreLor
{
    public partial class SplitMain : Form
    {
        public MonoFileServer Server;

        public SsdpBroadcast ssdp = null;

        //桌面应用的东西
        private int CurrentRowIndex = -1; //当前Cell的行索引值

        private int CurrentColumnIndex = -1;//当前Cell的列索引值

        private DataGridViewCell CurrentCell;//记录上一次点击的Cell

        private WSocketClient mrWs = null;
        /// <summary>
        /// As a byte it wraps from 255 back to 0 on overflow, so numbering repeats after 256
        /// packets.
        /// </summary>
        private byte broadcastIndex = 0;//利用最大255，可以对包重复的检验，用在包序号


        private Socket sock_Split = null;
        private List<PtpClientModel> ptpClient = null;

        public Queue<Shared.Models.fs_broadcast> queueBroad = new Queue<Shared.Models.fs_broadcast>();

        //文件数量
        private int sendMediaCount = 0;
        private ProgressbarForm myProcessBar = null;
        private IncreaseHandle myIncrease = null;
        private int vMax = 100;

        /// <summary>
        /// GetLang and the message boxes read BaseData.sm.lang, not this field.
        /// </summary>
        public int lang = 0; //0英文 1中文

        //线程轮播进度
        public Thread fThread;

        //定时关机
        object TimingSwitch;
        //批量定时关机
        object btn_addTimingSwitch;
        public List<Shared.Model.split.splice_timingswitch> listTimingSwitch = null;

        public bool bDown = true;
        private bool adjustment = false;
        private int dataGridViewSelectItemIndex = 0;

        private System.ComponentModel.IContainer components = null;

        private ListBox lib_Media;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label lab_deviceCount;
        private ButtonEx btn_Open;
        private Label lab_time;
        private MenuStrip menuStrip2;
        private ToolStripMenuItem 操作ToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem_open;
        private ToolStripMenuItem ToolStripMenuItem_Close;
        private ToolStripMenuItem ToolStripMenuItem_Resert;
        private ToolStripMenuItem ToolStripMenuItem_Location;
        private ToolStripMenuItem ToolStripMenuItem_add;
        private ToolStripMenuItem 添加ToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem_Clear;
        private ToolStripMenuItem 工具ToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem_Calculation;
        private System.Windows.Forms.Timer timer1;
        private TabPage tabPage2;
        private myButtonCheckTest.myButtonCheck chx_Search;
        private Label label7;
        private Label label6;
        private Label label10;
        private Label lab_Prog;
        private RadioButton rdb_single;
        private RadioButton rdb_in;
        private RadioButton rdb_Out;
        private Button btn_SelectFile;
        private TextBox txt_FileName;
        private TrackBar tkb_Bluetooth;
        private Label label13;
        private Label label11;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox ddr_DeviceType;
        private Label label19;
        private ButtonEx btn_Close;
        private ButtonEx btn_AddMedia;
        private ButtonEx btn_CloseBluetooth;
        private ButtonEx btn_Bluetooth;
        private ButtonEx btn_Delete;
        private ButtonEx btn_DeleteAll;
        private ButtonEx btn_DisplayPosition;
        private myButtonCheckTest.myButtonCheck cbx_Search;
        private Panel panel1;
        private ButtonEx btn_Resert;
        private Label label8;
        private Panel panel3;
        private Label label2;
        private Panel panel4;
        private Label label3;
        private Panel panel5;
        private Label label4;
        private PictureBox pictureBox1;
        private TextBox txt_Bluetooth;
        private ButtonEx btn_reduce;
        private ButtonEx btn_OpenAngle;
        private ButtonEx btn_add;
        private ButtonEx btn_CloseAngle;
        private ProgressBar pgb_Media;
        private Label label5;
        private JcsLineTextBox txt_ssid;
        private JcsLineTextBox txt_password;
        private ButtonEx btn_wifi;
        private Label label9;
        private Label label12;
        private ButtonEx btn_AgainSend;
        private ButtonEx btn_IsMain;
        private Button btnPlayMode;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 系统ToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem 中文ToolStripMenuItem;
        private ToolStripMenuItem 模式ToolStripMenuItem;
        private ToolStripMenuItem 局域网版ToolStripMenuItem;
        private ToolStripMenuItem 网络版ToolStripMenuItem;
        private ToolStripMenuItem 控制ToolStripMenuItem;
        private ToolStripMenuItem m_Timingswitch;
        private ToolStripMenuItem m_SetWifi;
        private ToolStripMenuItem m_AddSplice;
        private ButtonEx btn_addAsy;
        private ToolStripMenuItem 老化模式ToolStripMenuItem;
        private ToolStripMenuItem 退出老化模式ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 拼接计算器ToolStripMenuItem;
        private TabControl tbc_SpliceFrameWork;
        private Label lab_overlap;
        private Button button5;
        private Button button4;
        private Button button3;
        private Button button2;
        private Button button1;
        private ButtonEx btn_locatClose;
        private ButtonEx btn_locat;
        private RadioButton radioButton9;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private ToolStripMenuItem 测灯模式ToolStripMenuItem;
        private ToolStripMenuItem 退出测灯模式ToolStripMenuItem;
        private ButtonEx buttonEx2;
        private ButtonEx buttonEx1;
        private ButtonEx buttonEx3;
        private TrackBar trackBar1;

        /// <summary>
        /// Returns the form held in frm and builds one only when none exists yet. Because the
        /// constructor also stores itself in frm, a form created with new becomes the instance
        /// returned by later calls.
        /// </summary>
        public static SplitMain CreateInstrance()
        {
            if (frm == null)
            {
                frm = new SplitMain();
            }
            return frm;
        }

        /// <summary>
        /// Needs BaseData.sm to be set, because the value is read from the current splice model
        /// rather than from this form.
        /// </summary>
        public int GetLang()
        {
            return BaseData.sm.lang;
        }

        public SplitMain()
        {
            InitializeComponent();
            // Registers this form as the shared instance, whichever way it was created.
            frm = this;
        }

        private void LoadPage()
        {
            // Moves panel1 onto the first tab so it is shown with that page.
            panel1.Parent = tabPage1;

            // Only selects when the combo has items, since setting SelectedIndex to 0 on an empty
            // list throws ArgumentOutOfRangeException.
            if (ddr_DeviceType.Items.Count > 0)
            {
                ddr_DeviceType.SelectedIndex = 0;
            }
            pgb_Media.Visible = false;
            lab_Prog.Visible = false;

            LoadMediaList();
        }

        #region 点播列表
        //加载右边列表
        private void LoadMediaList()
        {
            // When BaseData.Sfm is null the list box keeps whatever items it already had.
            if (BaseData.Sfm != null)
            {
                lib_Media.Items.Clear();
                // Sorting by FileID makes the list order follow the ids, not the storage order:
                // files with ids 3, 1, 2 are listed as 1, 2, 3.
                foreach (SplitFileModel vfm in from x in BaseData.Sfm orderby x.FileID select x)
                {
                    lib_Media.Items.Add(vfm.FileName);
                }
            }
        }
        #endregion

        //创建SplitModel
        public SplitModel GetSm(int id, string name, string deviceType, int width, int height, int diameter, bool first)
        {
            SplitModel sm = new SplitModel();
            sm.diameter = diameter;
            sm.height = height;
            sm.width = width;
            sm.id = id;
            sm.main_id = string.Empty;
            sm.main_ip = string.Empty;
            sm.name = name;
            sm.first = first;
            sm.devicetype = deviceType;
            sm.items = new SplitItemModel[height, width];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    sm.items[i, j] = new SplitItemModel();
                    sm.items[i, j].row = i + 1;
                    sm.items[i, j].column = j + 1;
                    sm.items[i, j].id = 0;
                    sm.items[i, j].mediaPath = string.Empty;
                    sm.items[i, j].sn = string.Empty;
                }
            }
            return sm;
        }
        //初始化当前拼接
        public void InitSm(int id, string name, int width, int height, int diameter, bool first)
        {
            // The device type is left empty here, and the result replaces BaseData.sm, the layout
            // that language and null checks elsewhere read.
            BaseData.sm = GetSm(id, name, string.Empty, width, height, diameter, first);
        }

        //配置WiFi窗口: 同拼接界面的设WiFi
        public void SendWifi(string ssid, string password)
        {
            // Fills the two text boxes first, because the reused click handler is passed only the
            // button and empty args, so it has to read the SSID and password from the boxes.
            txt_ssid.Text = ssid;
            txt_password.Text = password;
            btn_wifi_Click(btn_wifi, EventArgs.Empty);
        }

        //创建数据列
        public void LoadDataGridViewSn()
        {
            // Removing all pages first means repeated calls rebuild the tabs instead of adding
            // duplicates.
            tbc_SpliceFrameWork.Controls.Clear();
            for (int k = 0; k < BaseData.smList.Count(); k++)
            {
                SplitModel sm = BaseData.smList[k];

                DataTable dt = new DataTable();

                // Leaves the whole method, keeping only the pages built so far, because the page
                // title below reads BaseData.sm.lang.
                if (BaseData.sm == null) return;

                for (int i = 0; i < sm.width; i++)
                {
                    // Columns are named 1 to width, one per panel column.
                    dt.Columns.Add((i + 1).ToString(), typeof(string));
                }

                for (int m = 0; m < sm.height; m++)
                {
                    DataRow row = dt.NewRow();
                    for (int n = 0; n < sm.width; n++)
                    {
                        // A null item leaves its cell empty instead of failing.
                        if (sm.items[m, n] != null)
                        {
                            row[n] = sm.items[m, n].sn;
                        }
                    }
                    dt.Rows.Add(row);
                }
                DataGridView dgv = new DataGridView();
                dgv.DataSource = dt;
                dgv.ReadOnly = true;
                // This name, with suffix k+1 on page k, is the key LoadDataGridView and
                // RefreshDataGrid pass to Controls.Find, so pages and grids must stay in smList
                // order.
                dgv.Name = "dataGridView" + (k + 1);
                // Every grid shares the same two handlers, so the handlers must work out which
                // grid raised the event from the sender.
                dgv.CellClick += new DataGridViewCellEventHandler(dataGridView1_CellClick);
                dgv.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDoubleClick);

                TabPage page = new TabPage();
                page.Name = "Page" + k;
                // A lang value of 0 gives English titles; any other value gives Chinese ones.
                if (BaseData.sm.lang == 0)
                    page.Text = "Splice" + (k + 1);
                else
                    page.Text = "拼接" + (k + 1);
                page.TabIndex = k + 1;
                page.Controls.Add(dgv);
                tbc_SpliceFrameWork.Controls.Add(page);
                // Made now, so that a grid on a page not shown yet binds its rows at once and keeps
                // the sizes and colours set below when the page is shown.
                IntPtr gridHandle = dgv.Handle;
            }
        }

        //加载拼接数据 
        public void LoadDataGridView()
        {
            // Assumes tab k still holds grid k from LoadDataGridViewSn; Find(...)[0] throws if
            // that grid was never built.
            for (int k = 0; k < BaseData.smList.Count(); k++)
            {
                SplitModel sm = BaseData.smList[k];

                DataGridView dgv = (DataGridView)tbc_SpliceFrameWork.TabPages[k].Controls.Find("dataGridView" + (k + 1), true)[0];
                dgv.RowHeadersVisible = false;
                dgv.ColumnHeadersVisible = false;
                dgv.AllowUserToAddRows = false;

                // Applies the last clicked position to every grid; the empty catch covers grids
                // too small for that row or column.
                if (CurrentRowIndex >= 0 && CurrentColumnIndex >= 0)
                {
                    try
                    {
                        dgv.CurrentCell = dgv.Rows[CurrentRowIndex].Cells[CurrentColumnIndex];
                    }
                    catch
                    {
                    }
                }

                // Cell side is the smaller of 550/width and 400/height, using integer division, so
                // cells stay square. For a layout 10 wide and 4 high, that is 55 against 100, so
                // 55: the grid becomes 553 by 223 and the tab control 563 by 253.
                int width = 550;
                int height = 400;
                int wC = width / sm.width;
                int hC = height / sm.height;
                if (hC < wC)
                    wC = hC;
                // The loop is bounded by both the model width and the grid's actual column count,
                // so a mismatch between the two cannot index past the columns.
                for (int i = 0; i < sm.width && i < dgv.Columns.Count; i++)
                {
                    dgv.Columns[i].Width = wC;
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int i = 0; i < sm.height && i < dgv.Rows.Count; i++)
                {

                    // Rows get the same size as columns, which makes the cells square.
                    dgv.Rows[i].Height = wC;
                }

                // Adds fixed margins of 3 pixels to the grid, and 13 and 33 pixels to the tab
                // control below.
                dgv.Height = sm.height * wC + 3;

                dgv.Width = sm.width * wC + 3;
                // The tab control is resized on every pass, so its final size follows the last
                // layout in smList. For a 2 by 2 layout, the cell side is min(275, 200) = 200, so
                // the width is 413, then raised to 550.
                tbc_SpliceFrameWork.Width = sm.width * wC + 13;
                tbc_SpliceFrameWork.Height = sm.height * wC + 33;
                if (tbc_SpliceFrameWork.Width < width)
                    tbc_SpliceFrameWork.Width = width;
            }
        }

        //刷新在线
        private void RefreshDataGrid(int t1, int t2)
        {
            // For each cell, looks in wsDc for a device whose Sn matches the trimmed cell text and
            // whose Last_time plus 60 seconds is later than now. A device last seen at 10:00:00 is
            // green at 10:00:59 and black from 10:01:00. The t1 and t2 arguments are not read.
            for (int k = 0; k < BaseData.smList.Count(); k++)
            {
                SplitModel sm = BaseData.smList[k];

                DataGridView dgv = (DataGridView)tbc_SpliceFrameWork.TabPages[k].Controls.Find("dataGridView" + (k + 1), true)[0];

                for (int m = 0; m < dgv.RowCount; m++)
                {
                    for (int n = 0; n < dgv.ColumnCount; n++)
                    {
                        DataGridViewCell cell = dgv.Rows[m].Cells[n];
                        if (cell != null)
                        {
                            wsDeviceClient da = wsDc.FirstOrDefault(x => x.Sn == cell.Value.ToString().Trim() && x.Last_time.AddSeconds(60) > DateTime.Now);

                            if (da != null)
                            {
                                cell.Style.ForeColor = Color.Green;
                            }
                            else
                            {
                                cell.Style.ForeColor = Color.Black;
                            }

                            try
                            {
                                // While broadcasting is off, every cell is forced green, whatever
                                // the device lookup found.
                                if (!SsdpBroadcast.CreateInstrance().SendBroadcast)
                                {
                                    cell.Style.ForeColor = Color.Green;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Told once, not once per cell.
                                ShowSameClient(ex.Message);
                                // Leaving here stops the refresh for all remaining cells and
                                // grids, which keep their previous colours.
                                return;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// The language comes from BaseData.sm.lang, and any error text goes on a new line after
        /// the prompt.
        /// </summary>
        public void ShowSameClient(string error = "")
        {
            if (BaseData.sm.lang == 0)
                MessageBox.Show("System prompt:You have two clients open at the same time!\r\n" + error);
            else
                MessageBox.Show("系统提示:您同时打开了两个客户端,请在任务管理器中关闭一个!\r\n" + error);
        }

        /// <summary>
        /// Same as ShowSameClient but for a second client on the LAN; the error text follows on the
        /// same line.
        /// </summary>
        public void ShowLanSameClient(string error = "")
        {
            if (BaseData.sm.lang == 0)
                MessageBox.Show("System prompt:Your LAN has two clients open at the same time, please close one of them! " + error);
            else
                MessageBox.Show("系统提示:您的局域网同时打开了两个客户端,请关闭其中一个! " + error);
        }

        /// <summary>
        /// The order matters: wsDc must exist before RefreshDataGrid searches it, base data must be
        /// loaded before pages and grids are built, and grids must exist before they are sized and
        /// coloured.
        /// </summary>
        private void SplitMain_Load(object sender, EventArgs e)
        {
            this.Md5();
            wsDc = new List<wsDeviceClient>();
            LoadBaseData();
            LoadPage();
            LoadDataGridViewSn();
            LoadDataGridView();

            RefreshDataGrid(0, 0);
            //打开广播
            try
            {
                // Starts or stops broadcasting to match the search checkbox; a failure here is
                // reported as a second open client.
                SsdpBroadcast.CreateInstrance().SendBroadcast = cbx_Search.Checked;
            }
            catch (Exception ex)
            {
                ShowSameClient(ex.Message);
            }

            // Init returns text, and anything other than blank is treated as an error and shown
            // with the same two-client prompt.
            string initError = RalreLor.control.HttpProvider.Init();
            if (initError.Trim() != string.Empty)
            {
                ShowSameClient(initError);
            }


            trackBar1.Visible = true;
        }

    }
}
