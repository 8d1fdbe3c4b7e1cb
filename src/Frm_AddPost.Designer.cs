namespace PostAccountManagement
{
    partial class Frm_AddPost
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
            this.label1 = new System.Windows.Forms.Label();
            this.tb_PostNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Weight = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTP_LoadTime = new System.Windows.Forms.DateTimePicker();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(20, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "单  号";
            // 
            // tb_PostNo
            // 
            this.tb_PostNo.Font = new System.Drawing.Font("宋体", 12F);
            this.tb_PostNo.Location = new System.Drawing.Point(86, 24);
            this.tb_PostNo.Name = "tb_PostNo";
            this.tb_PostNo.Size = new System.Drawing.Size(165, 26);
            this.tb_PostNo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(20, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "重  量";
            // 
            // tb_Weight
            // 
            this.tb_Weight.Font = new System.Drawing.Font("宋体", 12F);
            this.tb_Weight.Location = new System.Drawing.Point(86, 69);
            this.tb_Weight.Name = "tb_Weight";
            this.tb_Weight.Size = new System.Drawing.Size(165, 26);
            this.tb_Weight.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(20, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "时  间";
            // 
            // dateTP_LoadTime
            // 
            this.dateTP_LoadTime.Font = new System.Drawing.Font("宋体", 12F);
            this.dateTP_LoadTime.Location = new System.Drawing.Point(86, 114);
            this.dateTP_LoadTime.Name = "dateTP_LoadTime";
            this.dateTP_LoadTime.Size = new System.Drawing.Size(165, 26);
            this.dateTP_LoadTime.TabIndex = 5;
            this.dateTP_LoadTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTP_LoadTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // btn_OK
            // 
            this.btn_OK.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_OK.Location = new System.Drawing.Point(32, 165);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 39);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "确 定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Cancel.Location = new System.Drawing.Point(176, 165);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 39);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "取 消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // Frm_AddPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(284, 225);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_PostNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_Weight);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTP_LoadTime);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.Name = "Frm_AddPost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加发件信息";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_PostNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Weight;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTP_LoadTime;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
