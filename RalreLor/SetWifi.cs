/*
 * A WiFi dialog. The button hands the SSID and password texts, empty or not, to SendWifi on the
 * form returned by CreateInstrance. The dialog stays open afterwards, so the user can send again.
 */
using RalreLor.DB;
using System;
using System.Windows.Forms;

namespace RalreLor
{
    /// <summary>
    /// 配置WiFi: SSID and password, sent to the selected devices as SET:WIFI:ssid:password the way
    /// the splice page's WiFi button does.
    /// </summary>
    public class SetWifi : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txt_ssid;
        private TextBox txt_password;
        private Button btn_wifi;

        public SetWifi()
        {
            InitializeComponent();
            // lang 0 switches the captions to English. Any other value, or a null sm, keeps the
            // Chinese designer texts.
            if (BaseData.sm != null && BaseData.sm.lang == 0)
            {
                this.Text = "Set Wifi";
                label2.Text = "Password";
                btn_wifi.Text = "Suppose WIFI";
            }
        }

        private void btn_wifi_Click(object sender, EventArgs e)
        {
            SplitMain.CreateInstrance().SendWifi(txt_ssid.Text, txt_password.Text);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_ssid = new System.Windows.Forms.TextBox();
            this.txt_password = new System.Windows.Forms.TextBox();
            this.btn_wifi = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "WiFi:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "密码：";
            // 
            // txt_ssid
            // 
            this.txt_ssid.Location = new System.Drawing.Point(100, 20);
            this.txt_ssid.Name = "txt_ssid";
            this.txt_ssid.Size = new System.Drawing.Size(170, 21);
            this.txt_ssid.TabIndex = 0;
            // 
            // txt_password
            // 
            this.txt_password.Location = new System.Drawing.Point(100, 55);
            this.txt_password.Name = "txt_password";
            this.txt_password.Size = new System.Drawing.Size(170, 21);
            this.txt_password.TabIndex = 1;
            // 
            // btn_wifi
            // 
            this.btn_wifi.Location = new System.Drawing.Point(170, 92);
            this.btn_wifi.Name = "btn_wifi";
            this.btn_wifi.Size = new System.Drawing.Size(100, 30);
            this.btn_wifi.TabIndex = 2;
            this.btn_wifi.Text = "设WiFi";
            this.btn_wifi.UseVisualStyleBackColor = true;
            this.btn_wifi.Click += new System.EventHandler(this.btn_wifi_Click);
            // 
            // SetWifi
            // 
            this.ClientSize = new System.Drawing.Size(290, 135);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_ssid);
            this.Controls.Add(this.txt_password);
            this.Controls.Add(this.btn_wifi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SetWifi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置WIFI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
