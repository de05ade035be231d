using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalreLor.DB;
using RalreLor.model;

namespace RalreLor
{
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One slot per cell of the wall; cell (i, j) is stored at index i * width + j.
        /// </summary>
        Rectangle[] rects;

        //标记数组选中
        int[,] marks;

        /// <summary>
        /// The rectangle last hit by a mouse press; OnPaint matches it against rects to find the
        /// clicked cell.
        /// </summary>
        Rectangle fill = Rectangle.Empty;
        //鼠标按下标识
        bool MouseDownFlag = false;

        private void Form1_Load(object sender, EventArgs e) {

        }
        protected override void OnLoad(EventArgs e)
        {
            // Cell side: for a client height of 560, x = (560 - 60) / 5 = 100, giving 98-pixel
            // squares with a 2-pixel gap.
            int x = (this.Height - 60) / 5;
            int left = (this.Width - x * 5) / 2;
            int top = (this.Height - x * 5) / 4;

            DB.XmlHelper xm = new DB.XmlHelper();
            //获取拼接数据
            BaseData.sm = xm.GetXmlNodel("root", "split");
            rects = new Rectangle[BaseData.sm.height * BaseData.sm.width];
            marks = new int[BaseData.sm.height, BaseData.sm.width];
            for (var i = 0; i < BaseData.sm.height; i++)
            {
                for (var j = 0; j < BaseData.sm.width; j++)
                {
                    // The outer loop index moves along x and the inner along y, and the slot index
                    // uses the outer index as the row.
                    rects[i * BaseData.sm.width + j] = new Rectangle(left + i * x, top + j * x, x - 2, x - 2);
                    Label l = new Label();
                    l.Text = i + "-" + j;
                    l.Visible = true;//显示出来
                    l.Top = top + j * x + 2;//设置top坐标
                    l.Left = left + i * x + 2;//设置left坐标
                    l.Width = x - 5;//设置宽度
                    // The label is never added to Controls, so it is not shown.
                    l.Visible = false;
                }
            }
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Every paint draws the grid and fills the marked cells; only a paint that follows a
            // mouse press goes on to toggle a cell.
            System.Drawing.Graphics g = e.Graphics;
            g.DrawRectangles(System.Drawing.Pens.Black, this.rects);
            for (var i = 0; i < BaseData.sm.height; i++)
                for (var j = 0; j < BaseData.sm.width; j++)
                    if (marks[i, j] == 1) g.FillRectangle(System.Drawing.Brushes.Green, rects[i * BaseData.sm.width + j]);
            if (!this.MouseDownFlag) return;
            // Cleared before the dialog opens so the repaint it triggers does not toggle the same
            // cell again.
            this.MouseDownFlag = false;
            bool found = false;
            for (var i = 0; i < BaseData.sm.height; i++)
            {
                for (var j = 0; j < BaseData.sm.width; j++)
                {
                    // Only the slot of the cell the press hit equals fill.
                    if (rects[i * BaseData.sm.width + j] == fill)
                    {
                        if (marks[i,j]==0)
                        {
                            // First click marks the cell and opens the device dialog; a second
                            // click clears the mark without a dialog.
                            marks[i, j] = 1;
                            //弹出修改当前机子的页面
                            using (SelectDevice dialog = new SelectDevice())
                                dialog.ShowDialog();
                        }
                        else
                        {
                            marks[i, j] = 0;
                        }
                        // Paints the new mark.
                        this.Invalidate();

                        found = true;
                        break;
                    }
                    if (found)
                    {
                        break;
                    }
                }
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // rects holds one slot per cell.
            foreach (var rect in rects)
            {
                if (rect.Contains(e.X, e.Y))
                {
                    fill = rect;
                    this.Invalidate();
                    this.MouseDownFlag = true;
                    break;
                }
            }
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
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
