namespace RalreLor
{
    partial class AddMedia
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btn_AddMedia = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_PlayCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_FileName = new System.Windows.Forms.TextBox();
            this.btn_SelectFile = new System.Windows.Forms.Button();
            this.txt_residenceTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rdb_Out = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.rdb_in = new System.Windows.Forms.RadioButton();
            this.rdb_single = new System.Windows.Forms.RadioButton();
            this.pgb_Media = new System.Windows.Forms.ProgressBar();
            this.tim_MediaProgr = new System.Windows.Forms.Timer(this.components);
            this.lab_Prog = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btn_AddMedia
            // 
            this.btn_AddMedia.Location = new System.Drawing.Point(264, 112);
            this.btn_AddMedia.Name = "btn_AddMedia";
            this.btn_AddMedia.Size = new System.Drawing.Size(75, 23);
            this.btn_AddMedia.TabIndex = 0;
            this.btn_AddMedia.Text = "确认";
            this.btn_AddMedia.UseVisualStyleBackColor = true;
            this.btn_AddMedia.Click += new System.EventHandler(this.btn_AddMedia_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(405, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "播放次数：";
            this.label1.Visible = false;
            // 
            // txt_PlayCount
            // 
            this.txt_PlayCount.Location = new System.Drawing.Point(465, 73);
            this.txt_PlayCount.Name = "txt_PlayCount";
            this.txt_PlayCount.Size = new System.Drawing.Size(58, 21);
            this.txt_PlayCount.TabIndex = 2;
            this.txt_PlayCount.Text = "1";
            this.txt_PlayCount.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "文件：";
            // 
            // txt_FileName
            // 
            this.txt_FileName.Location = new System.Drawing.Point(89, 31);
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Size = new System.Drawing.Size(160, 21);
            this.txt_FileName.TabIndex = 4;
            // 
            // btn_SelectFile
            // 
            this.btn_SelectFile.Location = new System.Drawing.Point(255, 29);
            this.btn_SelectFile.Name = "btn_SelectFile";
            this.btn_SelectFile.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectFile.TabIndex = 5;
            this.btn_SelectFile.Text = "选择...";
            this.btn_SelectFile.UseVisualStyleBackColor = true;
            this.btn_SelectFile.Click += new System.EventHandler(this.btn_SelectFile_Click);
            // 
            // txt_residenceTime
            // 
            this.txt_residenceTime.Location = new System.Drawing.Point(465, 107);
            this.txt_residenceTime.Name = "txt_residenceTime";
            this.txt_residenceTime.Size = new System.Drawing.Size(70, 21);
            this.txt_residenceTime.TabIndex = 7;
            this.txt_residenceTime.Text = "1";
            this.txt_residenceTime.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(405, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "停留时间：";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(541, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "秒";
            this.label4.Visible = false;
            // 
            // rdb_Out
            // 
            this.rdb_Out.AutoSize = true;
            this.rdb_Out.Checked = true;
            this.rdb_Out.Location = new System.Drawing.Point(151, 81);
            this.rdb_Out.Name = "rdb_Out";
            this.rdb_Out.Size = new System.Drawing.Size(47, 16);
            this.rdb_Out.TabIndex = 9;
            this.rdb_Out.TabStop = true;
            this.rdb_Out.Text = "外切";
            this.rdb_Out.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(27, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 10;
            this.label5.Text = "拼接模式：";
            // 
            // rdb_in
            // 
            this.rdb_in.AutoSize = true;
            this.rdb_in.Location = new System.Drawing.Point(98, 81);
            this.rdb_in.Name = "rdb_in";
            this.rdb_in.Size = new System.Drawing.Size(47, 16);
            this.rdb_in.TabIndex = 11;
            this.rdb_in.Text = "内切";
            this.rdb_in.UseVisualStyleBackColor = true;
            // 
            // rdb_single
            // 
            this.rdb_single.AutoSize = true;
            this.rdb_single.Location = new System.Drawing.Point(204, 81);
            this.rdb_single.Name = "rdb_single";
            this.rdb_single.Size = new System.Drawing.Size(71, 16);
            this.rdb_single.TabIndex = 12;
            this.rdb_single.Text = "独立播放";
            this.rdb_single.UseVisualStyleBackColor = true;
            // 
            // pgb_Media
            // 
            this.pgb_Media.Location = new System.Drawing.Point(31, 112);
            this.pgb_Media.Name = "pgb_Media";
            this.pgb_Media.Size = new System.Drawing.Size(218, 23);
            this.pgb_Media.TabIndex = 13;
            this.pgb_Media.Visible = false;
            // 
            // tim_MediaProgr
            // 
            this.tim_MediaProgr.Enabled = true;
            this.tim_MediaProgr.Tick += new System.EventHandler(this.tim_MediaProgr_Tick);
            // 
            // lab_Prog
            // 
            this.lab_Prog.AutoSize = true;
            this.lab_Prog.BackColor = System.Drawing.Color.Transparent;
            this.lab_Prog.Location = new System.Drawing.Point(145, 118);
            this.lab_Prog.Name = "lab_Prog";
            this.lab_Prog.Size = new System.Drawing.Size(0, 12);
            this.lab_Prog.TabIndex = 14;
            // 
            // AddMedia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 161);
            this.Controls.Add(this.lab_Prog);
            this.Controls.Add(this.pgb_Media);
            this.Controls.Add(this.rdb_single);
            this.Controls.Add(this.rdb_in);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rdb_Out);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_residenceTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_SelectFile);
            this.Controls.Add(this.txt_FileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_PlayCount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_AddMedia);
            this.Name = "AddMedia";
            this.Text = "全息广告机-添加媒体";
            this.Load += new System.EventHandler(this.AddMedia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btn_AddMedia;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_PlayCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_FileName;
        private System.Windows.Forms.Button btn_SelectFile;
        private System.Windows.Forms.TextBox txt_residenceTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdb_Out;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rdb_in;
        private System.Windows.Forms.RadioButton rdb_single;
        private System.Windows.Forms.ProgressBar pgb_Media;
        private System.Windows.Forms.Timer tim_MediaProgr;
        private System.Windows.Forms.Label lab_Prog;
    }
}
