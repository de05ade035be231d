using RalreLor.DB;
using System;
using System.Windows.Forms;

namespace RalreLor
{
    /// <summary>
    /// 定时开关: shows the on/off periods that the devices reported (SplitMain.listTimingSwitch).
    /// </summary>
    public class TimingSwitch : Form
    {
        private ListView lv_Timing;

        public TimingSwitch()
        {
            InitializeComponent();
            bool en = BaseData.sm != null && BaseData.sm.lang == 0;
            this.Text = en ? "Timing switch" : "定时开关";
            lv_Timing.Columns.Add(en ? "No." : "序号", 60);
            lv_Timing.Columns.Add(en ? "On" : "开机时间", 110);
            lv_Timing.Columns.Add(en ? "Off" : "关机时间", 110);
            var list = SplitMain.CreateInstrance().listTimingSwitch;
            if (list == null) return;
            foreach (var item in list)
            {
                lv_Timing.Items.Add(new ListViewItem(new[] { item.index.ToString(), TimeSpan.FromSeconds(item.startSeconds).ToString(), TimeSpan.FromSeconds(item.endSeconds).ToString() }));
            }
        }

        private void InitializeComponent()
        {
            this.lv_Timing = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lv_Timing
            // 
            this.lv_Timing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Timing.FullRowSelect = true;
            this.lv_Timing.Name = "lv_Timing";
            this.lv_Timing.TabIndex = 0;
            this.lv_Timing.View = System.Windows.Forms.View.Details;
            // 
            // TimingSwitch
            // 
            this.ClientSize = new System.Drawing.Size(300, 220);
            this.Controls.Add(this.lv_Timing);
            this.Name = "TimingSwitch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
