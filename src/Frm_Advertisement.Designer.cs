namespace PostAccountManagement
{
    partial class Frm_Advertisement
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.picBox_1 = new System.Windows.Forms.PictureBox();
            this.lb_1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lb_6 = new System.Windows.Forms.Label();
            this.lb_5 = new System.Windows.Forms.Label();
            this.lb_4 = new System.Windows.Forms.Label();
            this.lb_3 = new System.Windows.Forms.Label();
            this.lb_2 = new System.Windows.Forms.Label();
            this.picBox_6 = new System.Windows.Forms.PictureBox();
            this.picBox_5 = new System.Windows.Forms.PictureBox();
            this.picBox_4 = new System.Windows.Forms.PictureBox();
            this.picBox_3 = new System.Windows.Forms.PictureBox();
            this.picBox_2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_2)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox_1
            // 
            this.picBox_1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_1.Location = new System.Drawing.Point(38, 13);
            this.picBox_1.Name = "picBox_1";
            this.picBox_1.Size = new System.Drawing.Size(280, 280);
            this.picBox_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_1.TabIndex = 0;
            this.picBox_1.TabStop = false;
            this.picBox_1.MouseLeave += new System.EventHandler(this.picBox_1_MouseLeave);
            this.picBox_1.Click += new System.EventHandler(this.picBox_1_Click);
            this.picBox_1.MouseEnter += new System.EventHandler(this.picBox_1_MouseEnter);
            // 
            // lb_1
            // 
            this.lb_1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_1.AutoSize = true;
            this.lb_1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_1.Location = new System.Drawing.Point(38, 265);
            this.lb_1.Name = "lb_1";
            this.lb_1.Size = new System.Drawing.Size(53, 19);
            this.lb_1.TabIndex = 1;
            this.lb_1.Text = "lb_1";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lb_6);
            this.panel1.Controls.Add(this.lb_5);
            this.panel1.Controls.Add(this.lb_4);
            this.panel1.Controls.Add(this.lb_3);
            this.panel1.Controls.Add(this.lb_2);
            this.panel1.Controls.Add(this.picBox_6);
            this.panel1.Controls.Add(this.lb_1);
            this.panel1.Controls.Add(this.picBox_5);
            this.panel1.Controls.Add(this.picBox_4);
            this.panel1.Controls.Add(this.picBox_3);
            this.panel1.Controls.Add(this.picBox_2);
            this.panel1.Controls.Add(this.picBox_1);
            this.panel1.Location = new System.Drawing.Point(37, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1025, 640);
            this.panel1.TabIndex = 2;
            // 
            // lb_6
            // 
            this.lb_6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_6.AutoSize = true;
            this.lb_6.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_6.Location = new System.Drawing.Point(698, 581);
            this.lb_6.Name = "lb_6";
            this.lb_6.Size = new System.Drawing.Size(53, 19);
            this.lb_6.TabIndex = 11;
            this.lb_6.Text = "lb_6";
            // 
            // lb_5
            // 
            this.lb_5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_5.AutoSize = true;
            this.lb_5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_5.Location = new System.Drawing.Point(370, 581);
            this.lb_5.Name = "lb_5";
            this.lb_5.Size = new System.Drawing.Size(53, 19);
            this.lb_5.TabIndex = 10;
            this.lb_5.Text = "lb_5";
            // 
            // lb_4
            // 
            this.lb_4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_4.AutoSize = true;
            this.lb_4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_4.Location = new System.Drawing.Point(38, 581);
            this.lb_4.Name = "lb_4";
            this.lb_4.Size = new System.Drawing.Size(53, 19);
            this.lb_4.TabIndex = 9;
            this.lb_4.Text = "lb_4";
            // 
            // lb_3
            // 
            this.lb_3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_3.AutoSize = true;
            this.lb_3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_3.Location = new System.Drawing.Point(698, 265);
            this.lb_3.Name = "lb_3";
            this.lb_3.Size = new System.Drawing.Size(53, 19);
            this.lb_3.TabIndex = 8;
            this.lb_3.Text = "lb_3";
            // 
            // lb_2
            // 
            this.lb_2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lb_2.AutoSize = true;
            this.lb_2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_2.Location = new System.Drawing.Point(370, 265);
            this.lb_2.Name = "lb_2";
            this.lb_2.Size = new System.Drawing.Size(53, 19);
            this.lb_2.TabIndex = 7;
            this.lb_2.Text = "lb_2";
            // 
            // picBox_6
            // 
            this.picBox_6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_6.Location = new System.Drawing.Point(698, 333);
            this.picBox_6.Name = "picBox_6";
            this.picBox_6.Size = new System.Drawing.Size(280, 280);
            this.picBox_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_6.TabIndex = 6;
            this.picBox_6.TabStop = false;
            this.picBox_6.MouseLeave += new System.EventHandler(this.picBox_6_MouseLeave);
            this.picBox_6.Click += new System.EventHandler(this.picBox_6_Click);
            this.picBox_6.MouseEnter += new System.EventHandler(this.picBox_6_MouseEnter);
            // 
            // picBox_5
            // 
            this.picBox_5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_5.Location = new System.Drawing.Point(370, 333);
            this.picBox_5.Name = "picBox_5";
            this.picBox_5.Size = new System.Drawing.Size(280, 280);
            this.picBox_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_5.TabIndex = 5;
            this.picBox_5.TabStop = false;
            this.picBox_5.MouseLeave += new System.EventHandler(this.picBox_5_MouseLeave);
            this.picBox_5.Click += new System.EventHandler(this.picBox_5_Click);
            this.picBox_5.MouseEnter += new System.EventHandler(this.picBox_5_MouseEnter);
            // 
            // picBox_4
            // 
            this.picBox_4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_4.Location = new System.Drawing.Point(38, 333);
            this.picBox_4.Name = "picBox_4";
            this.picBox_4.Size = new System.Drawing.Size(280, 280);
            this.picBox_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_4.TabIndex = 4;
            this.picBox_4.TabStop = false;
            this.picBox_4.MouseLeave += new System.EventHandler(this.picBox_4_MouseLeave);
            this.picBox_4.Click += new System.EventHandler(this.picBox_4_Click);
            this.picBox_4.MouseEnter += new System.EventHandler(this.picBox_4_MouseEnter);
            // 
            // picBox_3
            // 
            this.picBox_3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_3.Location = new System.Drawing.Point(698, 13);
            this.picBox_3.Name = "picBox_3";
            this.picBox_3.Size = new System.Drawing.Size(280, 280);
            this.picBox_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_3.TabIndex = 3;
            this.picBox_3.TabStop = false;
            this.picBox_3.MouseLeave += new System.EventHandler(this.picBox_3_MouseLeave);
            this.picBox_3.Click += new System.EventHandler(this.picBox_3_Click);
            this.picBox_3.MouseEnter += new System.EventHandler(this.picBox_3_MouseEnter);
            // 
            // picBox_2
            // 
            this.picBox_2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picBox_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBox_2.Location = new System.Drawing.Point(370, 13);
            this.picBox_2.Name = "picBox_2";
            this.picBox_2.Size = new System.Drawing.Size(280, 280);
            this.picBox_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBox_2.TabIndex = 2;
            this.picBox_2.TabStop = false;
            this.picBox_2.MouseLeave += new System.EventHandler(this.picBox_2_MouseLeave);
            this.picBox_2.Click += new System.EventHandler(this.picBox_2_Click);
            this.picBox_2.MouseEnter += new System.EventHandler(this.picBox_2_MouseEnter);
            // 
            // Frm_Advertisement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1092, 716);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Advertisement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "淘宝精品推荐";
            ((System.ComponentModel.ISupportInitialize)(this.picBox_1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picBox_1;
        private System.Windows.Forms.Label lb_1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picBox_2;
        private System.Windows.Forms.PictureBox picBox_6;
        private System.Windows.Forms.PictureBox picBox_5;
        private System.Windows.Forms.PictureBox picBox_4;
        private System.Windows.Forms.PictureBox picBox_3;
        private System.Windows.Forms.Label lb_6;
        private System.Windows.Forms.Label lb_5;
        private System.Windows.Forms.Label lb_4;
        private System.Windows.Forms.Label lb_3;
        private System.Windows.Forms.Label lb_2;
    }
}
