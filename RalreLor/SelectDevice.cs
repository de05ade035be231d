/*
 * A device picker dialog. It lists the SN of each entry in SplitMain.wsDc as it stands when the
 * dialog opens. OK or a double-click writes the chosen SN into the wall cell named by the static
 * fields, saves all walls and closes with DialogResult.OK.
 */
using RalreLor.DB;
using RalreLor.model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace RalreLor
{
    /// <summary>
    /// 选择设备: lists the discovered devices and puts the chosen SN into cell
    /// [CurrentRow, CurrentColumn] (from 0) of wall SpliceIndex (from 1), then saves the walls.
    /// </summary>
    public class SelectDevice : Form
    {
        /// <summary>
        /// Callers set these before showing the dialog. Being static, they keep their last values
        /// between openings.
        /// </summary>
        public static int CurrentColumn = 0;
        public static int CurrentRow = 0;
        public static int SpliceIndex = 1;

        private ListBox lib_Device;
        private Button btn_OK;

        public SelectDevice()
        {
            InitializeComponent();
            foreach (wsDeviceClient item in SplitMain.wsDc.ToList())
            {
                lib_Device.Items.Add(item.Sn);
            }
            if (BaseData.sm != null && BaseData.sm.lang == 0)
            {
                this.Text = "Select device";
                btn_OK.Text = "OK";
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // With no selection, a click or a double-click on empty space does nothing and the
            // dialog stays open.
            if (lib_Device.SelectedItem == null)
                return;
            // SpliceIndex counts from 1, so SpliceIndex 2 reads smList[1].
            SplitModel sm = BaseData.smList[SpliceIndex - 1];
            sm.items[CurrentRow, CurrentColumn].sn = lib_Device.SelectedItem.ToString();
            BaseData.UpdateSplitDataList(BaseData.smList);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lib_Device = new System.Windows.Forms.ListBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lib_Device
            // 
            this.lib_Device.FormattingEnabled = true;
            this.lib_Device.ItemHeight = 12;
            this.lib_Device.Location = new System.Drawing.Point(12, 12);
            this.lib_Device.Name = "lib_Device";
            this.lib_Device.Size = new System.Drawing.Size(260, 196);
            this.lib_Device.TabIndex = 0;
            this.lib_Device.DoubleClick += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(172, 218);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // SelectDevice
            // 
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new System.Drawing.Size(284, 260);
            this.Controls.Add(this.lib_Device);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SelectDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择设备";
            this.ResumeLayout(false);
        }
    }
}
