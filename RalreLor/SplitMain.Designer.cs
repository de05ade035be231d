namespace RalreLor
{
    partial class SplitMain
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.控制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中文ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.局域网版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网络版ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AddSplice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_Timingswitch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SetWifi = new System.Windows.Forms.ToolStripMenuItem();
            this.老化模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出老化模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.测灯模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出测灯模式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拼接计算器ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_open = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Resert = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Location = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_add = new System.Windows.Forms.ToolStripMenuItem();
            this.添加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Clear = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Calculation = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Open = new RalreLor.control.ButtonEx();
            this.btn_Close = new RalreLor.control.ButtonEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_Resert = new RalreLor.control.ButtonEx();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_DisplayPosition = new RalreLor.control.ButtonEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx_Search = new myButtonCheckTest.myButtonCheck();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnPlayMode = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Bluetooth = new System.Windows.Forms.TextBox();
            this.btn_Bluetooth = new RalreLor.control.ButtonEx();
            this.btn_CloseBluetooth = new RalreLor.control.ButtonEx();
            this.tkb_Bluetooth = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.lib_Media = new System.Windows.Forms.ListBox();
            this.lab_deviceCount = new System.Windows.Forms.Label();
            this.btn_Delete = new RalreLor.control.ButtonEx();
            this.btn_DeleteAll = new RalreLor.control.ButtonEx();
            this.lab_time = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.btn_SelectFile = new System.Windows.Forms.Button();
            this.rdb_in = new System.Windows.Forms.RadioButton();
            this.rdb_Out = new System.Windows.Forms.RadioButton();
            this.rdb_single = new System.Windows.Forms.RadioButton();
            this.btn_AddMedia = new RalreLor.control.ButtonEx();
            this.btn_addAsy = new RalreLor.control.ButtonEx();
            this.pgb_Media = new System.Windows.Forms.ProgressBar();
            this.lab_Prog = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbc_SpliceFrameWork = new System.Windows.Forms.TabControl();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_IsMain = new RalreLor.control.ButtonEx();
            this.btn_AgainSend = new RalreLor.control.ButtonEx();
            this.btn_OpenAngle = new RalreLor.control.ButtonEx();
            this.btn_CloseAngle = new RalreLor.control.ButtonEx();
            this.btn_reduce = new RalreLor.control.ButtonEx();
            this.btn_add = new RalreLor.control.ButtonEx();
            this.buttonEx1 = new RalreLor.control.ButtonEx();
            this.buttonEx2 = new RalreLor.control.ButtonEx();
            this.buttonEx3 = new RalreLor.control.ButtonEx();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_ssid = new RalreLor.control.JcsLineTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_password = new RalreLor.control.JcsLineTextBox();
            this.btn_wifi = new RalreLor.control.ButtonEx();
            this.label19 = new System.Windows.Forms.Label();
            this.ddr_DeviceType = new System.Windows.Forms.ComboBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lab_overlap = new System.Windows.Forms.Label();
            this.btn_locat = new RalreLor.control.ButtonEx();
            this.btn_locatClose = new RalreLor.control.ButtonEx();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.menuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkb_Bluetooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统ToolStripMenuItem,
            this.模式ToolStripMenuItem,
            this.控制ToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 25);
            // 
            // 系统ToolStripMenuItem
            // 
            this.系统ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.中文ToolStripMenuItem});
            this.系统ToolStripMenuItem.Name = "系统ToolStripMenuItem";
            this.系统ToolStripMenuItem.Text = "系统";
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Text = "English";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // 中文ToolStripMenuItem
            // 
            this.中文ToolStripMenuItem.Name = "中文ToolStripMenuItem";
            this.中文ToolStripMenuItem.Text = "中文";
            this.中文ToolStripMenuItem.Click += new System.EventHandler(this.中文ToolStripMenuItem_Click);
            // 
            // 模式ToolStripMenuItem
            // 
            this.模式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.局域网版ToolStripMenuItem,
            this.网络版ToolStripMenuItem});
            this.模式ToolStripMenuItem.Name = "模式ToolStripMenuItem";
            this.模式ToolStripMenuItem.Text = "模式";
            // 
            // 局域网版ToolStripMenuItem
            // 
            this.局域网版ToolStripMenuItem.Name = "局域网版ToolStripMenuItem";
            this.局域网版ToolStripMenuItem.Text = "局域网版";
            this.局域网版ToolStripMenuItem.Click += new System.EventHandler(this.局域网版ToolStripMenuItem_Click);
            // 
            // 网络版ToolStripMenuItem
            // 
            this.网络版ToolStripMenuItem.Name = "网络版ToolStripMenuItem";
            this.网络版ToolStripMenuItem.Text = "网络版";
            this.网络版ToolStripMenuItem.Click += new System.EventHandler(this.网络版ToolStripMenuItem_Click);
            // 
            // 控制ToolStripMenuItem
            // 
            this.控制ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_AddSplice,
            this.m_Timingswitch,
            this.m_SetWifi,
            this.老化模式ToolStripMenuItem,
            this.退出老化模式ToolStripMenuItem,
            this.测灯模式ToolStripMenuItem,
            this.退出测灯模式ToolStripMenuItem});
            this.控制ToolStripMenuItem.Name = "控制ToolStripMenuItem";
            this.控制ToolStripMenuItem.Text = "控制";
            this.控制ToolStripMenuItem.Click += new System.EventHandler(this.控制ToolStripMenuItem_Click);
            // 
            // m_AddSplice
            // 
            this.m_AddSplice.Name = "m_AddSplice";
            this.m_AddSplice.Text = "添加拼接";
            this.m_AddSplice.Click += new System.EventHandler(this.m_AddSplice_Click);
            // 
            // m_Timingswitch
            // 
            this.m_Timingswitch.Name = "m_Timingswitch";
            this.m_Timingswitch.Text = "定时开关";
            this.m_Timingswitch.Click += new System.EventHandler(this.m_Timingswitch_Click);
            // 
            // m_SetWifi
            // 
            this.m_SetWifi.Name = "m_SetWifi";
            this.m_SetWifi.Text = "配置WIFI";
            this.m_SetWifi.Click += new System.EventHandler(this.m_SetWifi_Click);
            // 
            // 老化模式ToolStripMenuItem
            // 
            this.老化模式ToolStripMenuItem.Name = "老化模式ToolStripMenuItem";
            this.老化模式ToolStripMenuItem.Text = "老化模式";
            this.老化模式ToolStripMenuItem.Click += new System.EventHandler(this.老化模式ToolStripMenuItem_Click);
            // 
            // 退出老化模式ToolStripMenuItem
            // 
            this.退出老化模式ToolStripMenuItem.Name = "退出老化模式ToolStripMenuItem";
            this.退出老化模式ToolStripMenuItem.Text = "退出老化模式";
            this.退出老化模式ToolStripMenuItem.Click += new System.EventHandler(this.退出老化模式ToolStripMenuItem_Click);
            // 
            // 测灯模式ToolStripMenuItem
            // 
            this.测灯模式ToolStripMenuItem.Name = "测灯模式ToolStripMenuItem";
            this.测灯模式ToolStripMenuItem.Text = "测灯模式";
            this.测灯模式ToolStripMenuItem.Click += new System.EventHandler(this.测灯模式ToolStripMenuItem_Click);
            // 
            // 退出测灯模式ToolStripMenuItem
            // 
            this.退出测灯模式ToolStripMenuItem.Name = "退出测灯模式ToolStripMenuItem";
            this.退出测灯模式ToolStripMenuItem.Text = "退出测灯模式";
            this.退出测灯模式ToolStripMenuItem.Click += new System.EventHandler(this.退出测灯模式ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拼接计算器ToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "帮助";
            // 
            // 拼接计算器ToolStripMenuItem
            // 
            this.拼接计算器ToolStripMenuItem.Name = "拼接计算器ToolStripMenuItem";
            this.拼接计算器ToolStripMenuItem.Text = "拼接计算器";
            this.拼接计算器ToolStripMenuItem.Click += new System.EventHandler(this.拼接计算器ToolStripMenuItem_Click);
            // 
            // menuStrip2
            // 
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作ToolStripMenuItem,
            this.工具ToolStripMenuItem});
            this.menuStrip2.Location = new System.Drawing.Point(0, 0);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(1000, 25);
            this.menuStrip2.Visible = false;
            // 
            // 操作ToolStripMenuItem
            // 
            this.操作ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_open,
            this.ToolStripMenuItem_Close,
            this.ToolStripMenuItem_Resert,
            this.ToolStripMenuItem_Location,
            this.ToolStripMenuItem_add,
            this.添加ToolStripMenuItem,
            this.ToolStripMenuItem_Clear});
            this.操作ToolStripMenuItem.Name = "操作ToolStripMenuItem";
            this.操作ToolStripMenuItem.Text = "操作";
            // 
            // ToolStripMenuItem_open
            // 
            this.ToolStripMenuItem_open.Name = "ToolStripMenuItem_open";
            this.ToolStripMenuItem_open.Text = "全开";
            // 
            // ToolStripMenuItem_Close
            // 
            this.ToolStripMenuItem_Close.Name = "ToolStripMenuItem_Close";
            this.ToolStripMenuItem_Close.Text = "全关";
            // 
            // ToolStripMenuItem_Resert
            // 
            this.ToolStripMenuItem_Resert.Name = "ToolStripMenuItem_Resert";
            this.ToolStripMenuItem_Resert.Text = "重启";
            // 
            // ToolStripMenuItem_Location
            // 
            this.ToolStripMenuItem_Location.Name = "ToolStripMenuItem_Location";
            this.ToolStripMenuItem_Location.Text = "位置";
            // 
            // ToolStripMenuItem_add
            // 
            this.ToolStripMenuItem_add.Name = "ToolStripMenuItem_add";
            this.ToolStripMenuItem_add.Text = "添加";
            // 
            // 添加ToolStripMenuItem
            // 
            this.添加ToolStripMenuItem.Name = "添加ToolStripMenuItem";
            this.添加ToolStripMenuItem.Text = "添加视频";
            // 
            // ToolStripMenuItem_Clear
            // 
            this.ToolStripMenuItem_Clear.Name = "ToolStripMenuItem_Clear";
            this.ToolStripMenuItem_Clear.Text = "清空";
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Calculation});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Text = "工具";
            // 
            // ToolStripMenuItem_Calculation
            // 
            this.ToolStripMenuItem_Calculation.Name = "ToolStripMenuItem_Calculation";
            this.ToolStripMenuItem_Calculation.Text = "拼接计算器";
            this.ToolStripMenuItem_Calculation.Click += new System.EventHandler(this.ToolStripMenuItem_Calculation_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 30);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Location = new System.Drawing.Point(0, 25);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1000, 575);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.btnPlayMode);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txt_Bluetooth);
            this.tabPage1.Controls.Add(this.btn_Bluetooth);
            this.tabPage1.Controls.Add(this.btn_CloseBluetooth);
            this.tabPage1.Controls.Add(this.tkb_Bluetooth);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lib_Media);
            this.tabPage1.Controls.Add(this.lab_deviceCount);
            this.tabPage1.Controls.Add(this.btn_Delete);
            this.tabPage1.Controls.Add(this.btn_DeleteAll);
            this.tabPage1.Controls.Add(this.lab_time);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txt_FileName);
            this.tabPage1.Controls.Add(this.btn_SelectFile);
            this.tabPage1.Controls.Add(this.rdb_in);
            this.tabPage1.Controls.Add(this.rdb_Out);
            this.tabPage1.Controls.Add(this.rdb_single);
            this.tabPage1.Controls.Add(this.btn_AddMedia);
            this.tabPage1.Controls.Add(this.btn_addAsy);
            this.tabPage1.Controls.Add(this.pgb_Media);
            this.tabPage1.Controls.Add(this.lab_Prog);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(992, 537);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.tbc_SpliceFrameWork);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.btn_IsMain);
            this.tabPage2.Controls.Add(this.btn_AgainSend);
            this.tabPage2.Controls.Add(this.btn_OpenAngle);
            this.tabPage2.Controls.Add(this.btn_CloseAngle);
            this.tabPage2.Controls.Add(this.btn_reduce);
            this.tabPage2.Controls.Add(this.btn_add);
            this.tabPage2.Controls.Add(this.buttonEx1);
            this.tabPage2.Controls.Add(this.buttonEx2);
            this.tabPage2.Controls.Add(this.buttonEx3);
            this.tabPage2.Controls.Add(this.radioButton1);
            this.tabPage2.Controls.Add(this.radioButton2);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.txt_ssid);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.txt_password);
            this.tabPage2.Controls.Add(this.btn_wifi);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.ddr_DeviceType);
            this.tabPage2.Controls.Add(this.trackBar1);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 537);
            this.tabPage2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btn_Open);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btn_Resert);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btn_DisplayPosition);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbx_Search);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(20, 20);
            this.panel1.Name = "panel1";
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Size = new System.Drawing.Size(300, 250);
            this.panel1.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(15, 22);
            this.label4.Name = "label4";
            this.label4.AutoSize = true;
            this.label4.TabIndex = 2;
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new System.Drawing.Point(90, 12);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_Open.ForeColor = System.Drawing.Color.White;
            this.btn_Open.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Size = new System.Drawing.Size(90, 32);
            this.btn_Open.TabIndex = 3;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(190, 12);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_Close.ForeColor = System.Drawing.Color.White;
            this.btn_Close.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Size = new System.Drawing.Size(90, 32);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(10, 55);
            this.panel3.Name = "panel3";
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Size = new System.Drawing.Size(278, 1);
            this.panel3.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(15, 77);
            this.label8.Name = "label8";
            this.label8.AutoSize = true;
            this.label8.TabIndex = 6;
            // 
            // btn_Resert
            // 
            this.btn_Resert.Location = new System.Drawing.Point(90, 67);
            this.btn_Resert.Name = "btn_Resert";
            this.btn_Resert.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_Resert.ForeColor = System.Drawing.Color.White;
            this.btn_Resert.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_Resert.UseVisualStyleBackColor = true;
            this.btn_Resert.Size = new System.Drawing.Size(90, 32);
            this.btn_Resert.TabIndex = 7;
            this.btn_Resert.Click += new System.EventHandler(this.btn_Resert_Click);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(10, 110);
            this.panel4.Name = "panel4";
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Size = new System.Drawing.Size(278, 1);
            this.panel4.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 132);
            this.label2.Name = "label2";
            this.label2.AutoSize = true;
            this.label2.TabIndex = 9;
            // 
            // btn_DisplayPosition
            // 
            this.btn_DisplayPosition.Location = new System.Drawing.Point(90, 122);
            this.btn_DisplayPosition.Name = "btn_DisplayPosition";
            this.btn_DisplayPosition.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_DisplayPosition.ForeColor = System.Drawing.Color.White;
            this.btn_DisplayPosition.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_DisplayPosition.UseVisualStyleBackColor = true;
            this.btn_DisplayPosition.Size = new System.Drawing.Size(90, 32);
            this.btn_DisplayPosition.TabIndex = 10;
            this.btn_DisplayPosition.Click += new System.EventHandler(this.btn_DisplayPosition_Click);
            // 
            // panel5
            // 
            this.panel5.Location = new System.Drawing.Point(10, 165);
            this.panel5.Name = "panel5";
            this.panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.panel5.Size = new System.Drawing.Size(278, 1);
            this.panel5.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 187);
            this.label3.Name = "label3";
            this.label3.AutoSize = true;
            this.label3.TabIndex = 12;
            // 
            // cbx_Search
            // 
            this.cbx_Search.Location = new System.Drawing.Point(90, 182);
            this.cbx_Search.Name = "cbx_Search";
            this.cbx_Search.Checked = true;
            this.cbx_Search.Size = new System.Drawing.Size(60, 26);
            this.cbx_Search.TabIndex = 13;
            this.cbx_Search.Click += new System.EventHandler(this.cbx_Search_Click);
            this.cbx_Search.CheckedChanged += new System.EventHandler(this.cbx_Search_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(190, 180);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Size = new System.Drawing.Size(90, 60);
            this.pictureBox1.TabIndex = 14;
            // 
            // btnPlayMode
            // 
            this.btnPlayMode.Location = new System.Drawing.Point(20, 290);
            this.btnPlayMode.Name = "btnPlayMode";
            this.btnPlayMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPlayMode.UseVisualStyleBackColor = true;
            this.btnPlayMode.Size = new System.Drawing.Size(40, 40);
            this.btnPlayMode.TabIndex = 15;
            this.btnPlayMode.Click += new System.EventHandler(this.btnPlayMode_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 350);
            this.label10.Name = "label10";
            this.label10.AutoSize = true;
            this.label10.TabIndex = 16;
            // 
            // txt_Bluetooth
            // 
            this.txt_Bluetooth.Location = new System.Drawing.Point(20, 375);
            this.txt_Bluetooth.Name = "txt_Bluetooth";
            this.txt_Bluetooth.Size = new System.Drawing.Size(210, 23);
            this.txt_Bluetooth.TabIndex = 17;
            // 
            // btn_Bluetooth
            // 
            this.btn_Bluetooth.Location = new System.Drawing.Point(20, 405);
            this.btn_Bluetooth.Name = "btn_Bluetooth";
            this.btn_Bluetooth.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_Bluetooth.ForeColor = System.Drawing.Color.White;
            this.btn_Bluetooth.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_Bluetooth.UseVisualStyleBackColor = true;
            this.btn_Bluetooth.Size = new System.Drawing.Size(100, 32);
            this.btn_Bluetooth.TabIndex = 18;
            this.btn_Bluetooth.Click += new System.EventHandler(this.btn_Bluetooth_Click);
            // 
            // btn_CloseBluetooth
            // 
            this.btn_CloseBluetooth.Location = new System.Drawing.Point(130, 405);
            this.btn_CloseBluetooth.Name = "btn_CloseBluetooth";
            this.btn_CloseBluetooth.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_CloseBluetooth.ForeColor = System.Drawing.Color.White;
            this.btn_CloseBluetooth.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_CloseBluetooth.UseVisualStyleBackColor = true;
            this.btn_CloseBluetooth.Size = new System.Drawing.Size(100, 32);
            this.btn_CloseBluetooth.TabIndex = 19;
            this.btn_CloseBluetooth.Click += new System.EventHandler(this.btn_CloseBluetooth_Click);
            // 
            // tkb_Bluetooth
            // 
            this.tkb_Bluetooth.Location = new System.Drawing.Point(20, 445);
            this.tkb_Bluetooth.Name = "tkb_Bluetooth";
            this.tkb_Bluetooth.Size = new System.Drawing.Size(210, 45);
            this.tkb_Bluetooth.TabIndex = 20;
            this.tkb_Bluetooth.Scroll += new System.EventHandler(this.tkb_Bluetooth_Scroll);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(350, 20);
            this.label6.Name = "label6";
            this.label6.AutoSize = true;
            this.label6.TabIndex = 21;
            // 
            // lib_Media
            // 
            this.lib_Media.Location = new System.Drawing.Point(350, 45);
            this.lib_Media.Name = "lib_Media";
            this.lib_Media.FormattingEnabled = true;
            this.lib_Media.ItemHeight = 12;
            this.lib_Media.Size = new System.Drawing.Size(300, 330);
            this.lib_Media.TabIndex = 22;
            this.lib_Media.SelectedValueChanged += new System.EventHandler(this.lib_Media_SelectedValueChanged);
            // 
            // lab_deviceCount
            // 
            this.lab_deviceCount.Location = new System.Drawing.Point(350, 385);
            this.lab_deviceCount.Name = "lab_deviceCount";
            this.lab_deviceCount.Size = new System.Drawing.Size(300, 40);
            this.lab_deviceCount.TabIndex = 23;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(350, 430);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_Delete.ForeColor = System.Drawing.Color.White;
            this.btn_Delete.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Size = new System.Drawing.Size(100, 32);
            this.btn_Delete.TabIndex = 24;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_DeleteAll
            // 
            this.btn_DeleteAll.Location = new System.Drawing.Point(460, 430);
            this.btn_DeleteAll.Name = "btn_DeleteAll";
            this.btn_DeleteAll.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_DeleteAll.ForeColor = System.Drawing.Color.White;
            this.btn_DeleteAll.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_DeleteAll.UseVisualStyleBackColor = true;
            this.btn_DeleteAll.Size = new System.Drawing.Size(100, 32);
            this.btn_DeleteAll.TabIndex = 25;
            this.btn_DeleteAll.Click += new System.EventHandler(this.btn_DeleteAll_Click);
            // 
            // lab_time
            // 
            this.lab_time.Location = new System.Drawing.Point(350, 475);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(300, 20);
            this.lab_time.TabIndex = 26;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(680, 20);
            this.label7.Name = "label7";
            this.label7.AutoSize = true;
            this.label7.TabIndex = 27;
            // 
            // txt_FileName
            // 
            this.txt_FileName.Location = new System.Drawing.Point(680, 45);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(200, 23);
            this.txt_FileName.TabIndex = 28;
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.Location = new System.Drawing.Point(885, 44);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.UseVisualStyleBackColor = true;
            this.btn_SelectFile.Size = new System.Drawing.Size(90, 25);
            this.btn_SelectFile.TabIndex = 29;
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // rdb_in
            // 
            this.rdb_in.Location = new System.Drawing.Point(680, 80);
            this.rdb_in.Name = "rdb_in";
            this.rdb_in.AutoSize = true;
            this.rdb_in.Checked = true;
            this.rdb_in.TabStop = true;
            this.rdb_in.UseVisualStyleBackColor = true;
            this.rdb_in.TabIndex = 30;
            // 
            // rdb_Out
            // 
            this.rdb_Out.Location = new System.Drawing.Point(790, 80);
            this.rdb_Out.Name = "rdb_Out";
            this.rdb_Out.AutoSize = true;
            this.rdb_Out.UseVisualStyleBackColor = true;
            this.rdb_Out.TabIndex = 31;
            // 
            // rdb_single
            // 
            this.rdb_single.Location = new System.Drawing.Point(680, 105);
            this.rdb_single.Name = "rdb_single";
            this.rdb_single.AutoSize = true;
            this.rdb_single.UseVisualStyleBackColor = true;
            this.rdb_single.TabIndex = 32;
            // 
            // btn_AddMedia
            // 
            this.btn_AddMedia.Location = new System.Drawing.Point(680, 140);
            this.btn_AddMedia.Name = "btn_AddMedia";
            this.btn_AddMedia.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_AddMedia.ForeColor = System.Drawing.Color.White;
            this.btn_AddMedia.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_AddMedia.UseVisualStyleBackColor = true;
            this.btn_AddMedia.Size = new System.Drawing.Size(100, 32);
            this.btn_AddMedia.TabIndex = 33;
            this.btn_AddMedia.Click += new System.EventHandler(this.btn_AddMedia_Click);
            // 
            // btn_addAsy
            // 
            this.btn_addAsy.Location = new System.Drawing.Point(790, 140);
            this.btn_addAsy.Name = "btn_addAsy";
            this.btn_addAsy.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_addAsy.ForeColor = System.Drawing.Color.White;
            this.btn_addAsy.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_addAsy.UseVisualStyleBackColor = true;
            this.btn_addAsy.Size = new System.Drawing.Size(150, 32);
            this.btn_addAsy.TabIndex = 34;
            this.btn_addAsy.Click += new System.EventHandler(this.btn_addAsy_Click);
            // 
            // pgb_Media
            // 
            this.pgb_Media.Location = new System.Drawing.Point(680, 190);
            this.pgb_Media.Name = "pgb_Media";
            this.pgb_Media.Size = new System.Drawing.Size(290, 20);
            this.pgb_Media.TabIndex = 35;
            // 
            // lab_Prog
            // 
            this.lab_Prog.Location = new System.Drawing.Point(680, 215);
            this.lab_Prog.Name = "lab_Prog";
            this.lab_Prog.Size = new System.Drawing.Size(290, 40);
            this.lab_Prog.TabIndex = 36;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(20, 15);
            this.label11.Name = "label11";
            this.label11.AutoSize = true;
            this.label11.TabIndex = 37;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 35);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(560, 30);
            this.label12.TabIndex = 38;
            // 
            // tbc_SpliceFrameWork
            // 
            this.tbc_SpliceFrameWork.Location = new System.Drawing.Point(20, 70);
            this.tbc_SpliceFrameWork.Name = "tbc_SpliceFrameWork";
            this.tbc_SpliceFrameWork.SelectedIndex = 0;
            this.tbc_SpliceFrameWork.Size = new System.Drawing.Size(550, 433);
            this.tbc_SpliceFrameWork.TabIndex = 39;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(600, 15);
            this.label13.Name = "label13";
            this.label13.AutoSize = true;
            this.label13.TabIndex = 40;
            // 
            // btn_IsMain
            // 
            this.btn_IsMain.Location = new System.Drawing.Point(600, 40);
            this.btn_IsMain.Name = "btn_IsMain";
            this.btn_IsMain.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_IsMain.ForeColor = System.Drawing.Color.White;
            this.btn_IsMain.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_IsMain.UseVisualStyleBackColor = true;
            this.btn_IsMain.Size = new System.Drawing.Size(110, 32);
            this.btn_IsMain.TabIndex = 41;
            // 
            // btn_AgainSend
            // 
            this.btn_AgainSend.Location = new System.Drawing.Point(720, 40);
            this.btn_AgainSend.Name = "btn_AgainSend";
            this.btn_AgainSend.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_AgainSend.ForeColor = System.Drawing.Color.White;
            this.btn_AgainSend.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_AgainSend.UseVisualStyleBackColor = true;
            this.btn_AgainSend.Size = new System.Drawing.Size(110, 32);
            this.btn_AgainSend.TabIndex = 42;
            this.btn_AgainSend.Click += new System.EventHandler(this.btn_AgainSend_Click);
            // 
            // btn_OpenAngle
            // 
            this.btn_OpenAngle.Location = new System.Drawing.Point(600, 80);
            this.btn_OpenAngle.Name = "btn_OpenAngle";
            this.btn_OpenAngle.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_OpenAngle.ForeColor = System.Drawing.Color.White;
            this.btn_OpenAngle.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_OpenAngle.UseVisualStyleBackColor = true;
            this.btn_OpenAngle.Size = new System.Drawing.Size(110, 32);
            this.btn_OpenAngle.TabIndex = 43;
            this.btn_OpenAngle.Click += new System.EventHandler(this.btn_OpenAngle_Click);
            // 
            // btn_CloseAngle
            // 
            this.btn_CloseAngle.Location = new System.Drawing.Point(720, 80);
            this.btn_CloseAngle.Name = "btn_CloseAngle";
            this.btn_CloseAngle.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_CloseAngle.ForeColor = System.Drawing.Color.White;
            this.btn_CloseAngle.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_CloseAngle.UseVisualStyleBackColor = true;
            this.btn_CloseAngle.Size = new System.Drawing.Size(110, 32);
            this.btn_CloseAngle.TabIndex = 44;
            this.btn_CloseAngle.Click += new System.EventHandler(this.btn_CloseAngle_Click);
            // 
            // btn_reduce
            // 
            this.btn_reduce.Location = new System.Drawing.Point(600, 120);
            this.btn_reduce.Name = "btn_reduce";
            this.btn_reduce.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_reduce.ForeColor = System.Drawing.Color.White;
            this.btn_reduce.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_reduce.UseVisualStyleBackColor = true;
            this.btn_reduce.Size = new System.Drawing.Size(110, 32);
            this.btn_reduce.TabIndex = 45;
            this.btn_reduce.Click += new System.EventHandler(this.btn_reduce_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(720, 120);
            this.btn_add.Name = "btn_add";
            this.btn_add.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_add.ForeColor = System.Drawing.Color.White;
            this.btn_add.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Size = new System.Drawing.Size(110, 32);
            this.btn_add.TabIndex = 46;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // buttonEx1
            // 
            this.buttonEx1.Location = new System.Drawing.Point(600, 160);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.ControlState = RalreLor.control.ControlState.Normal;
            this.buttonEx1.ForeColor = System.Drawing.Color.White;
            this.buttonEx1.RoundStyle = RalreLor.control.RoundStyle.All;
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Size = new System.Drawing.Size(110, 32);
            this.buttonEx1.TabIndex = 47;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // buttonEx2
            // 
            this.buttonEx2.Location = new System.Drawing.Point(720, 160);
            this.buttonEx2.Name = "buttonEx2";
            this.buttonEx2.ControlState = RalreLor.control.ControlState.Normal;
            this.buttonEx2.ForeColor = System.Drawing.Color.White;
            this.buttonEx2.RoundStyle = RalreLor.control.RoundStyle.All;
            this.buttonEx2.UseVisualStyleBackColor = true;
            this.buttonEx2.Size = new System.Drawing.Size(110, 32);
            this.buttonEx2.TabIndex = 48;
            this.buttonEx2.Click += new System.EventHandler(this.buttonEx2_Click);
            // 
            // buttonEx3
            // 
            this.buttonEx3.Location = new System.Drawing.Point(840, 160);
            this.buttonEx3.Name = "buttonEx3";
            this.buttonEx3.ControlState = RalreLor.control.ControlState.Normal;
            this.buttonEx3.ForeColor = System.Drawing.Color.White;
            this.buttonEx3.RoundStyle = RalreLor.control.RoundStyle.All;
            this.buttonEx3.UseVisualStyleBackColor = true;
            this.buttonEx3.Text = "Angle - (all)";
            this.buttonEx3.Size = new System.Drawing.Size(110, 32);
            this.buttonEx3.TabIndex = 49;
            this.buttonEx3.Click += new System.EventHandler(this.buttonEx3_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(600, 205);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.AutoSize = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.TabIndex = 50;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(720, 205);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.AutoSize = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.TabIndex = 51;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(600, 240);
            this.label9.Name = "label9";
            this.label9.AutoSize = true;
            this.label9.Text = "WiFi:";
            this.label9.TabIndex = 52;
            // 
            // txt_ssid
            // 
            this.txt_ssid.Location = new System.Drawing.Point(670, 238);
            this.txt_ssid.Name = "txt_ssid";
            this.txt_ssid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_ssid.LineColor = System.Drawing.Color.Black;
            this.txt_ssid.Size = new System.Drawing.Size(150, 16);
            this.txt_ssid.TabIndex = 53;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(600, 265);
            this.label5.Name = "label5";
            this.label5.AutoSize = true;
            this.label5.TabIndex = 54;
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(670, 263);
            this.txt_password.Name = "txt_password";
            this.txt_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_password.LineColor = System.Drawing.Color.Black;
            this.txt_password.Size = new System.Drawing.Size(150, 16);
            this.txt_password.TabIndex = 55;
            // 
            // btn_wifi
            // 
            this.btn_wifi.Location = new System.Drawing.Point(840, 245);
            this.btn_wifi.Name = "btn_wifi";
            this.btn_wifi.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_wifi.ForeColor = System.Drawing.Color.White;
            this.btn_wifi.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_wifi.UseVisualStyleBackColor = true;
            this.btn_wifi.Size = new System.Drawing.Size(110, 32);
            this.btn_wifi.TabIndex = 56;
            this.btn_wifi.Click += new System.EventHandler(this.btn_wifi_Click);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(600, 300);
            this.label19.Name = "label19";
            this.label19.AutoSize = true;
            this.label19.TabIndex = 57;
            // 
            // ddr_DeviceType
            // 
            this.ddr_DeviceType.Items.AddRange(new object[] {
            "X3",
            "X4",
            "M6",
            "M7"});
            this.ddr_DeviceType.Location = new System.Drawing.Point(670, 296);
            this.ddr_DeviceType.Name = "ddr_DeviceType";
            this.ddr_DeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddr_DeviceType.FormattingEnabled = true;
            this.ddr_DeviceType.Size = new System.Drawing.Size(100, 20);
            this.ddr_DeviceType.TabIndex = 58;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(790, 292);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Maximum = 100;
            this.trackBar1.Size = new System.Drawing.Size(170, 45);
            this.trackBar1.TabIndex = 59;
            this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged_1);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lab_overlap);
            this.panel2.Controls.Add(this.btn_locat);
            this.panel2.Controls.Add(this.btn_locatClose);
            this.panel2.Controls.Add(this.radioButton3);
            this.panel2.Controls.Add(this.radioButton4);
            this.panel2.Controls.Add(this.radioButton5);
            this.panel2.Controls.Add(this.radioButton6);
            this.panel2.Controls.Add(this.radioButton7);
            this.panel2.Controls.Add(this.radioButton8);
            this.panel2.Controls.Add(this.radioButton9);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.button5);
            this.panel2.Location = new System.Drawing.Point(600, 340);
            this.panel2.Name = "panel2";
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Size = new System.Drawing.Size(370, 165);
            this.panel2.TabIndex = 60;
            // 
            // lab_overlap
            // 
            this.lab_overlap.Location = new System.Drawing.Point(5, 8);
            this.lab_overlap.Name = "lab_overlap";
            this.lab_overlap.AutoSize = true;
            this.lab_overlap.TabIndex = 61;
            // 
            // btn_locat
            // 
            this.btn_locat.Location = new System.Drawing.Point(130, 3);
            this.btn_locat.Name = "btn_locat";
            this.btn_locat.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_locat.ForeColor = System.Drawing.Color.White;
            this.btn_locat.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_locat.UseVisualStyleBackColor = true;
            this.btn_locat.Size = new System.Drawing.Size(110, 28);
            this.btn_locat.TabIndex = 62;
            // 
            // btn_locatClose
            // 
            this.btn_locatClose.Location = new System.Drawing.Point(250, 3);
            this.btn_locatClose.Name = "btn_locatClose";
            this.btn_locatClose.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_locatClose.ForeColor = System.Drawing.Color.White;
            this.btn_locatClose.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_locatClose.UseVisualStyleBackColor = true;
            this.btn_locatClose.Size = new System.Drawing.Size(110, 28);
            this.btn_locatClose.TabIndex = 63;
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(5, 40);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Size = new System.Drawing.Size(115, 20);
            this.radioButton3.TabIndex = 64;
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(130, 40);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.Size = new System.Drawing.Size(115, 20);
            this.radioButton4.TabIndex = 65;
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(250, 40);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.Size = new System.Drawing.Size(115, 20);
            this.radioButton5.TabIndex = 66;
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(5, 65);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.Size = new System.Drawing.Size(85, 20);
            this.radioButton6.TabIndex = 67;
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(95, 65);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.Size = new System.Drawing.Size(85, 20);
            this.radioButton7.TabIndex = 68;
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(185, 65);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.Size = new System.Drawing.Size(85, 20);
            this.radioButton8.TabIndex = 69;
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(275, 65);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.UseVisualStyleBackColor = true;
            this.radioButton9.Size = new System.Drawing.Size(85, 20);
            this.radioButton9.TabIndex = 70;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(130, 92);
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Size = new System.Drawing.Size(80, 23);
            this.button1.TabIndex = 71;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(45, 115);
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Size = new System.Drawing.Size(80, 23);
            this.button2.TabIndex = 72;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(130, 115);
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Size = new System.Drawing.Size(80, 23);
            this.button3.TabIndex = 73;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(215, 115);
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Size = new System.Drawing.Size(80, 23);
            this.button4.TabIndex = 74;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(130, 138);
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Size = new System.Drawing.Size(80, 23);
            this.button5.TabIndex = 75;
            // 
            // SplitMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "SplitMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplitMain";
            this.Activated += new System.EventHandler(this.SplitMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplitMain_FormClosing);
            this.Load += new System.EventHandler(this.SplitMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tkb_Bluetooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
    }
}
