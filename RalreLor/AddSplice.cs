/*
 * Dialog that collects a video-wall layout (columns, rows, device model and a corner option) and,
 * after the user confirms a warning, replaces the shared splice data with a fresh layout. The
 * generate handler reads the inputs, passes them to the SplitMain singleton together with a random
 * id and the name "split1", saves BaseData.sm, resets SplitMain.wsDc and closes the form.
 */
using RalreLor.control;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using Accord.Video.FFMPEG;
using System.Timers;
using System.Drawing;
using RalreLor.DB;

namespace RalreLor
{
    public class AddSplice : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox cbx_first;
        private System.Windows.Forms.Label label20;
        private control.JcsLineTextBox txt_DeviceHeightCount;
        private control.JcsLineTextBox txt_DeviceWidthCount;
        private System.Windows.Forms.ComboBox ddr_DeviceType;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private control.ButtonEx btn_generate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.IContainer components = null;

        public AddSplice()
        {
            InitializeComponent();
        }

        private void btn_generate_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            // A lang value of 0 shows the English warning; any other value shows the Chinese one.
            if (DB.BaseData.sm.lang == 0)
            {
                dr = MessageBox.Show("Adding splicing will clean up the previous splicing data,Whether or not to continue?", "Create a patchwork", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            else
            {
                dr = MessageBox.Show("添加拼接将会清除之前的拼接数据,是否继续?", "创建拼接", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            // Cancelling returns before anything is read or written, so the existing splice data
            // stays as it was.
            if (dr == DialogResult.Cancel) return;

           // Convert.ToInt32 throws FormatException on empty or non-numeric text, and the handler
           // does not catch it.
           int  devicewidthCount = Convert.ToInt32(txt_DeviceWidthCount.Text.Trim());
           int  deviceheightCount = Convert.ToInt32(txt_DeviceHeightCount.Text.Trim());
            // Only the model "X3" maps to 69; X4, M6, M7, a blank box or any typed text all give
            // 50.
            int deviceDiameter = (ddr_DeviceType.Text.Trim() == "X3" ?  69 : 50);
            bool first = cbx_first.Checked;
            Random r = new Random();
            // Random.Next(10, 999) excludes the upper bound, so the id falls in 10..998.
            SplitMain.CreateInstrance().InitSm(r.Next(10,999), "split1", devicewidthCount, deviceheightCount, deviceDiameter,first);
            // Runs after InitSm so the saved BaseData.sm reflects the layout just built.
            RalreLor.DB.BaseData.UpdateSplitData(RalreLor.DB.BaseData.sm);
            //修改时，初始化wsDc数据
            SplitMain.wsDc = new List<model.wsDeviceClient>();
            this.Close();
        }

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
            this.cbx_first = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_DeviceHeightCount = new RalreLor.control.JcsLineTextBox();
            this.txt_DeviceWidthCount = new RalreLor.control.JcsLineTextBox();
            this.ddr_DeviceType = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.btn_generate = new RalreLor.control.ButtonEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbx_first
            // 
            this.cbx_first.AutoSize = true;
            this.cbx_first.Font = new System.Drawing.Font("宋体", 10.5F);
            this.cbx_first.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbx_first.Location = new System.Drawing.Point(77, 95);
            this.cbx_first.Name = "cbx_first";
            this.cbx_first.Size = new System.Drawing.Size(152, 18);
            this.cbx_first.TabIndex = 60;
            this.cbx_first.Text = "左上角设备在最外层";
            this.cbx_first.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(1, 96);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 14);
            this.label20.TabIndex = 58;
            this.label20.Text = "高低模式:";
            // 
            // txt_DeviceHeightCount
            // 
            this.txt_DeviceHeightCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_DeviceHeightCount.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txt_DeviceHeightCount.LineColor = System.Drawing.Color.Black;
            this.txt_DeviceHeightCount.Location = new System.Drawing.Point(225, 26);
            this.txt_DeviceHeightCount.Name = "txt_DeviceHeightCount";
            this.txt_DeviceHeightCount.Size = new System.Drawing.Size(30, 16);
            this.txt_DeviceHeightCount.TabIndex = 62;
            this.txt_DeviceHeightCount.Text = "3";
            this.txt_DeviceHeightCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_DeviceWidthCount
            // 
            this.txt_DeviceWidthCount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_DeviceWidthCount.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txt_DeviceWidthCount.LineColor = System.Drawing.Color.Black;
            this.txt_DeviceWidthCount.Location = new System.Drawing.Point(76, 26);
            this.txt_DeviceWidthCount.Name = "txt_DeviceWidthCount";
            this.txt_DeviceWidthCount.Size = new System.Drawing.Size(33, 16);
            this.txt_DeviceWidthCount.TabIndex = 61;
            this.txt_DeviceWidthCount.Text = "4";
            this.txt_DeviceWidthCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ddr_DeviceType
            // 
            this.ddr_DeviceType.Font = new System.Drawing.Font("宋体", 12F);
            this.ddr_DeviceType.FormattingEnabled = true;
            this.ddr_DeviceType.Items.AddRange(new object[] {
            "X3",
            "X4",
            "M6",
            "M7"});
            this.ddr_DeviceType.Location = new System.Drawing.Point(76, 52);
            this.ddr_DeviceType.Name = "ddr_DeviceType";
            this.ddr_DeviceType.Size = new System.Drawing.Size(101, 24);
            this.ddr_DeviceType.TabIndex = 59;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(1, 62);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 14);
            this.label19.TabIndex = 57;
            this.label19.Text = "设备型号:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label16.Location = new System.Drawing.Point(142, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(42, 14);
            this.label16.TabIndex = 56;
            this.label16.Text = "纵向:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label15.Location = new System.Drawing.Point(1, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 14);
            this.label15.TabIndex = 55;
            this.label15.Text = "横向:";
            // 
            // btn_generate
            // 
            this.btn_generate.ControlState = RalreLor.control.ControlState.Normal;
            this.btn_generate.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.btn_generate.ForeColor = System.Drawing.Color.White;
            this.btn_generate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_generate.Location = new System.Drawing.Point(154, 139);
            this.btn_generate.Margin = new System.Windows.Forms.Padding(2);
            this.btn_generate.Name = "btn_generate";
            this.btn_generate.RoundStyle = RalreLor.control.RoundStyle.All;
            this.btn_generate.Size = new System.Drawing.Size(101, 35);
            this.btn_generate.TabIndex = 63;
            this.btn_generate.Text = "生成";
            this.btn_generate.UseVisualStyleBackColor = true;
            this.btn_generate.Click += new System.EventHandler(this.btn_generate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_generate);
            this.groupBox1.Controls.Add(this.cbx_first);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txt_DeviceHeightCount);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.txt_DeviceWidthCount);
            this.groupBox1.Controls.Add(this.ddr_DeviceType);
            this.groupBox1.Location = new System.Drawing.Point(22, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 193);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "添加拼接";
            // 
            // AddSplice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 249);
            this.Controls.Add(this.groupBox1);
            this.Name = "AddSplice";
            this.Text = "添加拼接";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
