/*
 * Edits the list of splice walls. On load it builds one group box per entry of BaseData.smList, or
 * one default group when the list is empty. The + and - buttons add or remove the last group, and
 * Generate reads every group back into SplitModel objects, stores them in BaseData and asks
 * SplitMain to refresh before this form closes. Groups and their inner controls are found by name,
 * so the names AddSpliceItem gives (gbN, cbDeviceTypeN, tbWidthN, tbHeightN, cbFirstN) tie
 * building and reading together. SplitCount must match the highest group number for add and remove
 * to pick the right group, and BaseData.sm.lang picks English (0) or Chinese text.
 */
using RalreLor.DB;
using RalreLor.model;
using Shared.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace RalreLor
{
    public partial class AddSplit : Form
    {
        public AddSplit()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, KeyPressEventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Highest group index now on the form. It is static, so every AddSplit instance shares it;
        /// AddSpliceItem sets it to the index it was given, and + and - change it by one.
        /// </summary>
        public static int SplitCount = 0;
        /// <summary>
        /// Asks for confirmation first because the stored walls get replaced; Cancel returns before
        /// anything is read or changed.
        /// </summary>
        private void btn_DeviceCount_Click(object sender, EventArgs e)
        {
            if(BaseData.sm.lang==0)
            {
                var result1 = MessageBox.Show("Adding splicing will clean up the previous splicing data,Whether or not to continue?", "Create a patchwork", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result1 == DialogResult.Cancel)
                    return;
            }
            else
            {
                var result1 = MessageBox.Show("添加拼接将会清除之前的拼接数据,是否继续?", "创建拼接", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result1 == DialogResult.Cancel)
                    return;
            }
            // The groups are read into a new list that replaces BaseData.smList only once every
            // group is read; a row or column that is not a whole number stops with a message and
            // leaves the walls as they were.
            List<SplitModel> smList = new List<SplitModel>();
            // r.Next(10, 999) yields an id from 10 to 998. One generator serves every group: ones
            // made in quick succession share a seed and would give every group the same id.
            Random r = new Random();
            // Only GroupBox children are read, so the three buttons are skipped; the list follows
            // the order of this.Controls, which is the order the groups were added in.
            foreach (Control item in this.Controls)
            {
                if (item is GroupBox)
                {
                    GroupBox gb = (GroupBox)item;
                    // For a box named gb3, devName is "3", which selects cbFirst3, cbDeviceType3,
                    // tbWidth3 and tbHeight3 and names the wall split3.
                    string devName = gb.Name.Replace("gb", string.Empty);
                    // Find searches nested controls; taking [0] relies on the group holding that
                    // control, which every group built by AddSpliceItem does.
                    CheckBox cb = (CheckBox)gb.Controls.Find("cbFirst"+ devName, true)[0];
                    bool first = cb.Checked;

                    // Text is read rather than SelectedItem, so a typed value counts as well as
                    // one picked from the list.
                    ComboBox tb_type = (ComboBox)gb.Controls.Find("cbDeviceType" + @devName, true)[0];
                    ComboBox tb_width = (ComboBox)gb.Controls.Find("tbWidth" + @devName, true)[0];
                    ComboBox tb_height = (ComboBox)gb.Controls.Find("tbHeight" + @devName, true)[0];
                    string deviceType = tb_type.Text;
                    string width = tb_width.Text;
                    string height = @tb_height.Text;
                    int diameter = DTTransformation.GetDeviceResolution(deviceType);
                    // Width is the column count and height the row count, as the labels show. The
                    // combo boxes accept typed text.
                    if (!int.TryParse(width, out int columns) || !int.TryParse(height, out int rows))
                    {
                        MessageBox.Show(BaseData.sm.lang == 0 ? "Rows and columns must be whole numbers!" : "行数和列数必须是整数!");
                        return;
                    }
                    // GetSm receives the random id, the wall name, the device type, the column
                    // count, the row count, the diameter found for the type and the thick-block
                    // flag, in that order.
                    smList.Add(SplitMain.CreateInstrance().GetSm(r.Next(10, 999), "split"+@devName, deviceType, columns, rows, diameter, first));
                }
            }
            // Reached only when every group parsed, so the stored list is never left half built.
            BaseData.smList = smList;

            // Runs after BaseData.smList holds the new list; SplitMain then reloads its two grids
            // and switches tab before this form closes.
            BaseData.UpdateSplitDataList(BaseData.smList);
            SplitMain.CreateInstrance().LoadDataGridViewSn();
            SplitMain.CreateInstrance().LoadDataGridView();
            SplitMain.CreateInstrance().ChangeTab();
            this.Close();
        }

        


        /// <summary>
        /// Replaces BaseData.sm with a new model for one wall and fills its items grid, indexed
        /// [row, column] with height rows and width columns. Each cell gets its 1-based position
        /// and an id of 0, and its media path and sn are empty. For height 3 and width 2,
        /// items[2,1] gets row 3, column 2. A size of zero gives an empty grid, and a negative size
        /// makes the array allocation throw.
        /// </summary>
        public void InitSm(string name, int width, int height, int diameter, bool first)
        {
            BaseData.sm = new SplitModel();
            BaseData.sm.diameter = diameter;
            BaseData.sm.height = height;
            BaseData.sm.width = width;
            BaseData.sm.id = 0;
            BaseData.sm.main_id = string.Empty;
            BaseData.sm.main_ip = string.Empty;
            BaseData.sm.name = name;
            BaseData.sm.first = first;
            BaseData.sm.items = new SplitItemModel[height, width];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    BaseData.sm.items[i, j] = new SplitItemModel();
                    BaseData.sm.items[i, j].row = i + 1;
                    BaseData.sm.items[i, j].column = j + 1;
                    BaseData.sm.items[i, j].id = 0;
                    BaseData.sm.items[i, j].mediaPath = string.Empty;
                    BaseData.sm.items[i, j].sn = string.Empty;
                }
            }

        }

        /// <summary>
        /// Rebuilds the form from BaseData.smList so editing starts from the stored walls, with
        /// group i showing entry i-1. A model's width goes to the column box and its height to the
        /// row box. With no entries, one default group is shown: M7, 2 columns, 3 rows, unchecked.
        /// </summary>
        private void AddSplit_Load(object sender, EventArgs e)
        {
            if (BaseData.smList.Count() <= 0)
            {
                AddSpliceItem(BaseData.smList.Count() + 1,"M7",false,2,3);
            }
            else
            {
                for (int i = 1; i <= BaseData.smList.Count(); i++)
                {
                    SplitModel splitModel = BaseData.smList[i-1];
                    AddSpliceItem(i, splitModel.devicetype, splitModel.first,splitModel.width,splitModel.height);
                }
            }
            // The groups already took their text from the same flag when they were built, so only
            // the title and the Generate button are set here.
            if(BaseData.sm.lang==0)
            {
                ChangeEnglish();
            }
            else
            {
                ChangeChinese();
            }
        }
        private void ChangeChinese()
        {
            this.Text = "全息广告-添加拼接";
            this.btn_DeviceCount.Text = "生成拼接";
        }

        private void ChangeEnglish()
        {
            this.Text = "Holographic ad - add splice";
            this.btn_DeviceCount.Text = "Generate splice";
        }
        /// <summary>
        /// 输入框添加设备信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="bFirst">是否添加设备</param>
        /// <param name="width">设备列数</param>
        /// <param name="height">设备行数</param>
        private void AddSpliceItem(int index, string deviceType="M7", bool bFirst=false, int width=2, int height=3)
        {
            //添加groupbox
            GroupBox gb = new GroupBox();
            // Both branches build the same controls with the same names and differ only in text
            // and label positions; a name changed in one branch has to change in the other, or the
            // lookups in Generate stop matching.
            if (BaseData.sm.lang == 0)
            {
                gb.Name = "gb" + index;
                gb.Text = "Splice" + index;
                // Groups stack 70 pixels apart from y 20, so index 1 sits at y 20 and index 3 at y
                // 160; each group is 60 high.
                gb.Location = new System.Drawing.Point(20, (index - 1) * 70 + 20);
                gb.Size = new System.Drawing.Size(750, 60);
                gb.TabIndex = 20 * index;


                int locationx = (index - 1) * 135 + 31;
                Label lb1 = new Label();
                lb1.Name = "lb1_" + index;
                lb1.Location = new System.Drawing.Point(6, 31);
                lb1.Size = new System.Drawing.Size(80, 24);
                lb1.Text = "Device type:";
                lb1.TabIndex = 20 * index + 1;
                lb1.Visible = true;
                gb.Controls.Add(lb1);

                Label lb2 = new Label();
                lb2.Location = new System.Drawing.Point(150, 31);
                lb2.Size = new System.Drawing.Size(30, 24);
                lb2.Text = "Row:";
                gb.Controls.Add(lb2);

                Label lb3 = new Label();
                lb3.Location = new System.Drawing.Point(240, 31);
                lb3.Size = new System.Drawing.Size(50, 24);
                lb3.Text = "Column:";
                gb.Controls.Add(lb3);

                ComboBox cbDeviceType = new ComboBox();
                cbDeviceType.Location = new System.Drawing.Point(88, 24);
                cbDeviceType.Size = new System.Drawing.Size( 50, 20);
                cbDeviceType.Items.Add("M6");
                cbDeviceType.Items.Add("M7");
                cbDeviceType.Items.Add("S50");
                cbDeviceType.Items.Add("S6");
                cbDeviceType.Items.Add("S6L");
                cbDeviceType.Items.Add("S7");
                cbDeviceType.Items.Add("S9");
                cbDeviceType.Items.Add("S10");
                cbDeviceType.Items.Add("S15");
                cbDeviceType.Items.Add("G20");
                cbDeviceType.Items.Add("D5");
                cbDeviceType.Items.Add("D8");
                // Index 1 (M7) is the default; the loop below replaces it when deviceType matches
                // an entry exactly, so an unknown type shows as M7.
                cbDeviceType.SelectedIndex = 1;
                for (int i = 0; i < cbDeviceType.Items.Count; i++)
                {
                    if (cbDeviceType.Items[i].ToString() == deviceType)
                    {
                        cbDeviceType.SelectedIndex = i;
                        break;
                    }
                }

                cbDeviceType.Name = "cbDeviceType" + index;
                gb.Controls.Add(cbDeviceType);


                // Row count box. It lists 1 to 99 but stays editable, so its Text can hold any
                // typed string, which is why Generate parses it.
                ComboBox tbHeight = new ComboBox();
                for (int i = 1; i < 100; i++)
                {
                    tbHeight.Items.Add(i.ToString());
                }
                tbHeight.SelectedText = height.ToString();
                tbHeight.Location = new System.Drawing.Point(185, 24);
                tbHeight.Size = new System.Drawing.Size(40, 24);
                tbHeight.Name = "tbHeight" + index;
                gb.Controls.Add(tbHeight);

                // Column count box, filled from width the same way the row box is filled from
                // height.
                ComboBox tbWidth = new ComboBox();
                for (int i = 1; i < 100; i++)
                {
                    tbWidth.Items.Add(i.ToString());
                }
                tbWidth.SelectedText = width.ToString();
                tbWidth.Location = new System.Drawing.Point(295, 24);
                tbWidth.Size = new System.Drawing.Size(40, 24);
                tbWidth.Name = "tbWidth" + index;
                gb.Controls.Add(tbWidth);



                CheckBox source_first_cb = new CheckBox();
                source_first_cb.Location = new System.Drawing.Point(360, 24);
                source_first_cb.Size = new System.Drawing.Size(385, 24);
                source_first_cb.Text = "The first row and the first column are thick cushion blocks!";
                // Generate reads cbFirst plus the index back as the wall's first flag.
                source_first_cb.Name = "cbFirst" + index;
                source_first_cb.Checked = bFirst;
                gb.Controls.Add(source_first_cb);
            }
            else
            {
                gb.Name = "gb" + index;
                gb.Text = "拼接" + index;
                gb.Location = new System.Drawing.Point(20, (index - 1) * 70 + 20);
                gb.Size = new System.Drawing.Size(750, 60);
                gb.TabIndex = 20 * index;


                int locationx = (index - 1) * 135 + 31;
                Label lb1 = new Label();
                lb1.Name = "lb1_" + index;
                lb1.Location = new System.Drawing.Point(40, 31);
                lb1.Size = new System.Drawing.Size(40, 24);
                lb1.Text = "型号:";
                lb1.TabIndex = 20 * index + 1;
                lb1.Visible = true;
                gb.Controls.Add(lb1);

                Label lb2 = new Label();
                lb2.Location = new System.Drawing.Point(150, 31);
                lb2.Size = new System.Drawing.Size(40, 24);
                lb2.Text = "行数:";
                gb.Controls.Add(lb2);

                Label lb3 = new Label();
                lb3.Location = new System.Drawing.Point(245, 31);
                lb3.Size = new System.Drawing.Size(40, 24);
                lb3.Text = "列数:";
                gb.Controls.Add(lb3);

                ComboBox cbDeviceType = new ComboBox();
                cbDeviceType.Location = new System.Drawing.Point(80, 24);
                cbDeviceType.Size = new System.Drawing.Size(50, 20);
                cbDeviceType.Items.Add("M6");
                cbDeviceType.Items.Add("M7");
                cbDeviceType.Items.Add("S50");
                cbDeviceType.Items.Add("S6");
                cbDeviceType.Items.Add("S6L");
                cbDeviceType.Items.Add("S7");
                cbDeviceType.Items.Add("S9");
                cbDeviceType.Items.Add("S10");
                cbDeviceType.Items.Add("S15");
                cbDeviceType.Items.Add("G20");
                cbDeviceType.Items.Add("D5");
                cbDeviceType.Items.Add("D8");
                cbDeviceType.SelectedIndex = 1;
                for (int i = 0; i < cbDeviceType.Items.Count; i++)
                {
                    if (cbDeviceType.Items[i].ToString() == deviceType)
                    {
                        cbDeviceType.SelectedIndex = i;
                        break;
                    }
                }

                cbDeviceType.Name = "cbDeviceType" + index;
                gb.Controls.Add(cbDeviceType);


                ComboBox tbHeight = new ComboBox();
                for (int i = 1; i < 100; i++)
                {
                    tbHeight.Items.Add(i.ToString());
                }
                tbHeight.SelectedText = height.ToString();
                tbHeight.Location = new System.Drawing.Point(190, 24);
                tbHeight.Size = new System.Drawing.Size(40, 24);
                tbHeight.Name = "tbHeight" + index;
                gb.Controls.Add(tbHeight);

                ComboBox tbWidth = new ComboBox();
                for (int i = 1; i < 100; i++)
                {
                    tbWidth.Items.Add(i.ToString());
                }
                tbWidth.SelectedText = width.ToString();
                tbWidth.Location = new System.Drawing.Point(285, 24);
                tbWidth.Size = new System.Drawing.Size(40, 24);
                tbWidth.Name = "tbWidth" + index;
                gb.Controls.Add(tbWidth);



                CheckBox source_first_cb = new CheckBox();
                source_first_cb.Location = new System.Drawing.Point(360, 24);
                source_first_cb.Size = new System.Drawing.Size(385, 24);
                source_first_cb.Text = "第1行第1列设备是厚垫块就选中,薄垫块不选中!";
                source_first_cb.Name = "cbFirst" + index;
                source_first_cb.Checked = bFirst;
                gb.Controls.Add(source_first_cb);
            }
            
                
            // Once the group is added, the buttons move beside it and the form resizes. For index
            // 3 (group at y 160), Generate goes to (695, 240), - to (775, 180) and + to (820,
            // 180), and the form becomes 320 high and 900 wide.
            this.Controls.Add(gb);
            btn_DeviceCount.Location = new Point(gb.Width - 55, gb.Height + gb.Location.Y + 20);
            btn_reduce.Location = new Point(gb.Location.X + gb.Width + 5, gb.Location.Y + 20);
            btn_Add.Location = new Point(gb.Location.X + gb.Width + 50, gb.Location.Y + 20);
            this.Height = gb.Location.Y + gb.Height + 100;
            this.Width = gb.Width + 150;
            // SplitCount follows the last index added, so after load it equals the number of
            // groups built.
            SplitCount = index;
        }
        /// <summary>
        /// Adds a default group numbered one past the current highest.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            
            SplitCount++;
            AddSpliceItem(SplitCount, "M7", false, 2, 3);
        }

        private void cbx_first_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the last group from the form (Generate rebuilds BaseData.smList from the groups).
        /// Nothing happens when one group is left. The groups are gb1..gbSplitCount.
        /// </summary>
        private void btn_reduce_Click(object sender, EventArgs e)
        {
            // With SplitCount 3, the count drops to 2, the first loop moves the buttons beside gb2
            // and sets the height to 90 + 60 + 100 = 250, and the second loop removes gb3. The
            // form width is left unchanged.
            int listCount = SplitCount;
            if (listCount > 1)
            {
                SplitCount--;
            }
            else
                return;
            foreach (Control item in this.Controls)
            {
                if (item is GroupBox)
                {
                    if (item.Name== "gb" + (listCount - 1).ToString())
                    {
                        GroupBox gb = (GroupBox)item;
                        btn_DeviceCount.Location = new Point(gb.Width - 55, gb.Height + gb.Location.Y + 20);
                        btn_reduce.Location = new Point(gb.Location.X + gb.Width + 5, gb.Location.Y + 20);
                        btn_Add.Location = new Point(gb.Location.X + gb.Width + 50, gb.Location.Y + 20);
                        this.Height = gb.Location.Y + gb.Height + 100;
                    }
                }
            }
            foreach (Control item in this.Controls)
            {
                if (item is GroupBox)
                {
                    // Every GroupBox on this form is named gb plus a number, so the conversion
                    // succeeds; the break ends the loop right after Remove changes the collection
                    // being enumerated.
                    int index = Convert.ToInt32(item.Name.Replace("gb", ""));
                    if (index == listCount)
                    {
                        this.Controls.Remove(item);
                        item.Dispose();
                        break;
                    }
                }
            }
        }
    }
}
