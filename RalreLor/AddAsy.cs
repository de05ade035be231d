/*
 * Builds a form that shows one row per non-empty serial in the first split model, lets the user
 * pick a media file for each row, and passes the serial and path pairs to SplitMain. AddAsy_Load
 * lays out each row as a label, a text box and a browse button, arranged in columns. Each text box
 * and its button share the serial as a name suffix; picture_Click uses that suffix to fill the
 * matching text box. btn_AddMedia_Click reads every text box back into SplitMain.listAsyFile,
 * calls SplitMain.ReadSpliceFile and closes the form. When BaseData.sm.lang is 0 all text is
 * English; any other value gives Chinese.
 */
using Shared.Model.split;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;
using RalreLor.control;


namespace RalreLor
{
    /// <summary>
    /// 添加同步素材
    /// </summary>
    public class AddAsy : Form
    {
        private System.ComponentModel.IContainer components = null;

        public AddAsy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the Chinese captions set in InitializeComponent with English ones when lang is
        /// 0, so it must run after InitializeComponent.
        /// </summary>
        private void BaseFrom()
        {
            if (BaseData.sm.lang == 0)
            {
                this.Text = "Add synchronous ads";
                tbc_addAsy.TabPages[0].Text = "Add synchronized video";
            }
            else
            {
                this.Text = "添加同步广告";
                tbc_addAsy.TabPages[0].Text = "添加同步视频";
            }
        }

        private void AddAsy_Load(object sender, EventArgs e)
        {
            BaseFrom();

            // x is the left edge of the current column, y is the top of the next row and t moves
            // left to right within a row; count starts at 1 and goes up by one for each row added.
            int x = 30;
            int y = 30;
            int t = 30;
            int count = 1;
            Boolean anyScreen = false;

            //有多少行×多少列,生成多少个控件

            for (int i = 0; i < BaseData.smList.Count; i++)
            {
                SplitModel item = BaseData.smList[i];
                // The grid is walked row by row and then column by column, so the label shows
                // 1-based positions: row index 1 and column index 2 appear as "(2-3)".
                for (int row = 0; row < item.height; row++)
                {
                    for (int col = 0; col < item.width; col++)
                    {

                        t = x;
                        String name = (item.items[row, col].sn).Trim();

                        // A cell whose trimmed serial is empty gets no controls and takes no
                        // vertical space.
                        if (name != string.Empty)
                        {
                            anyScreen = true;

                            Label lb = new Label();

                            lb.Location = new System.Drawing.Point(t, y + 5);
                            lb.Name = "lb" + name;
                            lb.Size = new System.Drawing.Size(120, 35);
                            lb.TabIndex = 0;
                            lb.Text = (item.items[row, col].sn).Trim().ToUpper() + "(" + (row + 1) + "-" + (col + 1) + ")";
                            tbc_addAsy.TabPages[0].Controls.Add(lb);

                            t += 120;

                            TextBox txtName = new TextBox();
                            txtName.Location = new System.Drawing.Point(t, y);
                            txtName.Name = "tb" + name;
                            txtName.Size = new System.Drawing.Size(150, 35);
                            txtName.TabIndex = 1;
                            tbc_addAsy.TabPages[0].Controls.Add(txtName);
                            t += 150;

                            Button btn = new Button();
                            btn.BackColor = System.Drawing.Color.White;
                            btn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
                            btn.ForeColor = System.Drawing.Color.Black;
                            btn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
                            btn.Location = new System.Drawing.Point(t, y - 2);
                            // The button is named "bu" plus the serial and the text box "tb" plus
                            // the serial, and picture_Click depends on this pairing. If two cells
                            // had the same serial, the names would repeat and Controls.Find would
                            // return both boxes, of which only the first gets filled.
                            btn.Name = "bu" + name;
                            btn.Size = new System.Drawing.Size(89, 25);
                            btn.TabIndex = 35;
                            if (BaseData.sm.lang == 0)
                            {
                                btn.Text = "Browse...";
                            }
                            else
                            {
                                btn.Text = "浏览...";
                            }
                            btn.UseVisualStyleBackColor = false;
                            btn.Click += new EventHandler(picture_Click);
                            tbc_addAsy.TabPages[0].Controls.Add(btn);

                            // When the next row would start at or below the form's height, the
                            // form and tab control grow to y + 50 so the row stays visible.
                            if (this.Height <= y)
                            {
                                this.Height = y + 50;
                                tbc_addAsy.Height = y + 50;
                            }

                            y += 50;
                            count++;
                            // Because count starts at 1, it reaches 9 after eight rows, and the
                            // layout wraps: x moves 400 to the right, y goes back to 30, and the
                            // form and tab each widen by 600. After that, a wrap happens every
                            // nine rows, at count 18, 27 and so on.
                            if (count % 9 == 0)
                            {
                                x += 400;
                                y = 30;
                                tbc_addAsy.Width += 600;
                                this.Width += 600;
                            }
                        }
                    }
                }

                // The loop stops after the first model, so only smList[0] is laid out; if smList
                // is empty, no rows and no Add button appear.
                break;
            }


            // The Add button appears only when at least one serial produced a row. It sits 300
            // pixels right of the current column's x, at the y of the next free row.
            if (anyScreen)
            {
                ButtonEx btn_AddMedia = new ButtonEx();
                btn_AddMedia.ControlState = ControlState.Normal;
                btn_AddMedia.Location = new System.Drawing.Point(x + 300, y);
                btn_AddMedia.Name = "btn_AddMedia";

                if (BaseData.sm.lang == 0)
                {
                    btn_AddMedia.Text = "Add";
                }
                else
                {
                    btn_AddMedia.Text = "添加";
                }

                btn_AddMedia.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
                btn_AddMedia.ForeColor = System.Drawing.Color.White;
                btn_AddMedia.RoundStyle = RoundStyle.All;
                btn_AddMedia.UseVisualStyleBackColor = true;
                btn_AddMedia.Size = new System.Drawing.Size(89, 35);
                btn_AddMedia.Click += new EventHandler(btn_AddMedia_Click);
                tbc_addAsy.TabPages[0].Controls.Add(btn_AddMedia);


            }

        }




        private void picture_Click(object sender, EventArgs e)
        {


            Button btn = (Button)sender;
            string btnname = btn.Name;

            // The button is named "bu" plus the trimmed serial, so what follows "bu" is the key
            // for the matching "tb" text box.
            string name = btnname.Substring(2);


            OpenFileDialog ofdDialog = new OpenFileDialog();

            if (BaseData.sm.lang == 0)
            {
                ofdDialog.Filter = "The media file|*.jpg;*.png;*.gif;*.jpeg;*.bmp;*.mp4";
            }
            else
            {
                ofdDialog.Filter = "媒体文件|*.jpg;*.png;*.gif;*.jpeg;*.bmp;*.mp4";
            }

            if (ofdDialog.ShowDialog() == DialogResult.OK)
            {
                String filePath = ofdDialog.FileName;
                // Find with false searches only the direct children of the first tab page, where
                // the matching "tb" box was added under the same suffix.
                Control[] txt = tbc_addAsy.TabPages[0].Controls.Find("tb" + name, false);
                txt[0].Text = filePath;
            }
        }






        private void btn_AddMedia_Click(object sender, EventArgs e)
        {
            // Each click on Add replaces SplitMain.listAsyFile with a new list, so earlier
            // selections are dropped.
            SplitMain.listAsyFile = new List<asy_file>();

            //判断添加素材是否需要上传服务器,不需要服务器。直接填充路径
            foreach (var F in tbc_addAsy.TabPages[0].Controls)
            {
                if (F is TextBox)
                {
                    TextBox txtitem = (TextBox)F;

                    // Substring(2) removes the "tb" prefix and ToUpper matches the uppercase
                    // serial shown in the label; a box left blank is still added, with an empty
                    // filePath.
                    if (txtitem.Name.Contains("tb"))
                    {
                        SplitMain.listAsyFile.Add(new asy_file()
                        {
                            filePath = txtitem.Text,
                            sn = (txtitem.Name).Substring(2).ToUpper(),
                        });
                    }
                }
            }

            //读取素材文件并传到拼接区域
            SplitMain.ReadSpliceFile();

            // The form closes only after ReadSpliceFile has consumed the list.
            Close();

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 资源回收
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose runs, and it frees
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbc_addAsy = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tbc_addAsy.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbc_addAsy
            // 
            this.tbc_addAsy.Controls.Add(this.tabPage1);

            this.tbc_addAsy.Location = new System.Drawing.Point(12, 12);
            this.tbc_addAsy.Name = "tbc_addAsy";
            this.tbc_addAsy.SelectedIndex = 0;
            this.tbc_addAsy.Size = new System.Drawing.Size(537, 453);
            this.tbc_addAsy.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(529, 427);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "添加同步视频";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // AddAsy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 477);
            this.Controls.Add(this.tbc_addAsy);
            this.Name = "AddAsy";
            this.Text = "添加同步广告";
            this.Load += new System.EventHandler(this.AddAsy_Load);
            this.tbc_addAsy.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The dynamic rows and the Add button go on TabPages[0], which is tabPage1.
        /// </summary>
        private TabControl tbc_addAsy;
        private TabPage tabPage1;
    }
}
