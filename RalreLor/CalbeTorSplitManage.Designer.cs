namespace RalreLor
{
    partial class CalbeTorSplitManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tim_Refresh = new System.Windows.Forms.Timer(this.components);
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_reduce = new System.Windows.Forms.Button();
            this.btn_add = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Open = new System.Windows.Forms.Button();
            this.btn_IsMain = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.btn_AgainSend = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(21, 38);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(415, 230);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            // 
            // tim_Refresh
            // 
            this.tim_Refresh.Enabled = true;
            this.tim_Refresh.Interval = 2000;
            this.tim_Refresh.Tick += new System.EventHandler(this.tim_Refresh_Tick);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(490, 79);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(86, 23);
            this.btn_Close.TabIndex = 4;
            this.btn_Close.Text = "关闭角度调节";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_reduce
            // 
            this.btn_reduce.Location = new System.Drawing.Point(490, 110);
            this.btn_reduce.Name = "btn_reduce";
            this.btn_reduce.Size = new System.Drawing.Size(75, 23);
            this.btn_reduce.TabIndex = 5;
            this.btn_reduce.Text = "角度减";
            this.btn_reduce.UseVisualStyleBackColor = true;
            this.btn_reduce.Click += new System.EventHandler(this.btn_reduce_Click);
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(490, 140);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.TabIndex = 6;
            this.btn_add.Text = "角度加";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(449, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "拼接设备示意图(绿色表示在线设备,控制请选择设备,配置相应位置请双击该位置)：";
            // 
            // btn_Open
            // 
            this.btn_Open.Location = new System.Drawing.Point(490, 48);
            this.btn_Open.Name = "btn_Open";
            this.btn_Open.Size = new System.Drawing.Size(86, 23);
            this.btn_Open.TabIndex = 8;
            this.btn_Open.Text = "打开角度调节";
            this.btn_Open.UseVisualStyleBackColor = true;
            this.btn_Open.Click += new System.EventHandler(this.btn_Open_Click);
            // 
            // btn_IsMain
            // 
            this.btn_IsMain.Location = new System.Drawing.Point(490, 169);
            this.btn_IsMain.Name = "btn_IsMain";
            this.btn_IsMain.Size = new System.Drawing.Size(75, 23);
            this.btn_IsMain.TabIndex = 9;
            this.btn_IsMain.Text = "设主机";
            this.btn_IsMain.UseVisualStyleBackColor = true;
            this.btn_IsMain.Click += new System.EventHandler(this.btn_IsMain_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(494, 227);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 11;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "普亮模式";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(494, 252);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 12;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "高亮模式";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // btn_AgainSend
            // 
            this.btn_AgainSend.Location = new System.Drawing.Point(490, 198);
            this.btn_AgainSend.Name = "btn_AgainSend";
            this.btn_AgainSend.Size = new System.Drawing.Size(75, 23);
            this.btn_AgainSend.TabIndex = 13;
            this.btn_AgainSend.Text = "重传";
            this.btn_AgainSend.UseVisualStyleBackColor = true;
            this.btn_AgainSend.Click += new System.EventHandler(this.btn_AgainSend_Click);
            // 
            // CalbeTorSplitManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 302);
            this.Controls.Add(this.btn_AgainSend);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.btn_IsMain);
            this.Controls.Add(this.btn_Open);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_reduce);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.dataGridView1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CalbeTorSplitManage";
            this.Text = "全息广告机-拼接管理";
            this.Activated += new System.EventHandler(this.CalbeTorSplitManage_Activated);
            this.Load += new System.EventHandler(this.CalbeTorSplitManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Timer tim_Refresh;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_reduce;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Open;
        private System.Windows.Forms.Button btn_IsMain;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button btn_AgainSend;
    }
}
