namespace RalreLor
{
    partial class AddSplit
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_DeviceCount;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_reduce;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_DeviceCount = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_reduce = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_DeviceCount
            // 
            this.btn_DeviceCount.Location = new System.Drawing.Point(275, 177);
            this.btn_DeviceCount.Name = "btn_DeviceCount";
            this.btn_DeviceCount.Size = new System.Drawing.Size(75, 23);
            this.btn_DeviceCount.TabIndex = 0;
            this.btn_DeviceCount.Text = "生成拼接";
            this.btn_DeviceCount.UseVisualStyleBackColor = true;
            this.btn_DeviceCount.Click += new System.EventHandler(this.btn_DeviceCount_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.Location = new System.Drawing.Point(462, 147);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(34, 37);
            this.btn_Add.TabIndex = 64;
            this.btn_Add.Text = "+";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_reduce
            // 
            this.btn_reduce.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_reduce.Location = new System.Drawing.Point(422, 147);
            this.btn_reduce.Name = "btn_reduce";
            this.btn_reduce.Size = new System.Drawing.Size(34, 37);
            this.btn_reduce.TabIndex = 65;
            this.btn_reduce.Text = "-";
            this.btn_reduce.UseVisualStyleBackColor = true;
            this.btn_reduce.Click += new System.EventHandler(this.btn_reduce_Click);
            // 
            // AddSplit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 421);
            this.Controls.Add(this.btn_reduce);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_DeviceCount);
            this.Name = "AddSplit";
            this.Text = "全息广告-添加拼接";
            this.Load += new System.EventHandler(this.AddSplit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
