namespace PostAccountManagement
{
    partial class Frm_TransferFeePrint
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lb_Date = new System.Windows.Forms.Label();
            this.dateTP_Date = new System.Windows.Forms.DateTimePicker();
            this.label_RowNum = new System.Windows.Forms.Label();
            this.btn_Query = new System.Windows.Forms.Button();
            this.dataGV_TransferFee = new System.Windows.Forms.DataGridView();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.lb_TotalTransferFee = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lb_TotalWeight = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_ExportSmall_NPOI = new System.Windows.Forms.Button();
            this.btn_Export_NPOI = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_TransferFee)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_Date
            // 
            this.lb_Date.AutoSize = true;
            this.lb_Date.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Date.Location = new System.Drawing.Point(62, 56);
            this.lb_Date.Name = "lb_Date";
            this.lb_Date.Size = new System.Drawing.Size(56, 16);
            this.lb_Date.TabIndex = 47;
            this.lb_Date.Text = "日  期";
            // 
            // dateTP_Date
            // 
            this.dateTP_Date.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTP_Date.Location = new System.Drawing.Point(137, 51);
            this.dateTP_Date.Name = "dateTP_Date";
            this.dateTP_Date.Size = new System.Drawing.Size(159, 26);
            this.dateTP_Date.TabIndex = 46;
            // 
            // label_RowNum
            // 
            this.label_RowNum.Font = new System.Drawing.Font("宋体", 36F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic));
            this.label_RowNum.ForeColor = System.Drawing.Color.Red;
            this.label_RowNum.Location = new System.Drawing.Point(780, 30);
            this.label_RowNum.Name = "label_RowNum";
            this.label_RowNum.Size = new System.Drawing.Size(236, 64);
            this.label_RowNum.TabIndex = 44;
            this.label_RowNum.Text = "label1";
            this.label_RowNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Query
            // 
            this.btn_Query.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Query.Location = new System.Drawing.Point(344, 45);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 39);
            this.btn_Query.TabIndex = 42;
            this.btn_Query.Text = "查 询";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // dataGV_TransferFee
            // 
            this.dataGV_TransferFee.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_TransferFee.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_TransferFee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_TransferFee.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_TransferFee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_TransferFee.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGV_TransferFee.Location = new System.Drawing.Point(12, 149);
            this.dataGV_TransferFee.MultiSelect = false;
            this.dataGV_TransferFee.Name = "dataGV_TransferFee";
            this.dataGV_TransferFee.ReadOnly = true;
            this.dataGV_TransferFee.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_TransferFee.RowTemplate.Height = 23;
            this.dataGV_TransferFee.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_TransferFee.Size = new System.Drawing.Size(1041, 377);
            this.dataGV_TransferFee.TabIndex = 41;
            this.dataGV_TransferFee.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_TransferFee_RowPostPaint);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Quit.Location = new System.Drawing.Point(677, 45);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 90;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // lb_TotalTransferFee
            // 
            this.lb_TotalTransferFee.AutoSize = true;
            this.lb_TotalTransferFee.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_TotalTransferFee.ForeColor = System.Drawing.Color.Red;
            this.lb_TotalTransferFee.Location = new System.Drawing.Point(412, 106);
            this.lb_TotalTransferFee.Name = "lb_TotalTransferFee";
            this.lb_TotalTransferFee.Size = new System.Drawing.Size(0, 21);
            this.lb_TotalTransferFee.TabIndex = 100;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(340, 106);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 19);
            this.label8.TabIndex = 99;
            this.label8.Text = "中转费";
            // 
            // lb_TotalWeight
            // 
            this.lb_TotalWeight.AutoSize = true;
            this.lb_TotalWeight.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_TotalWeight.ForeColor = System.Drawing.Color.Red;
            this.lb_TotalWeight.Location = new System.Drawing.Point(133, 104);
            this.lb_TotalWeight.Name = "lb_TotalWeight";
            this.lb_TotalWeight.Size = new System.Drawing.Size(0, 21);
            this.lb_TotalWeight.TabIndex = 98;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(61, 104);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 19);
            this.label9.TabIndex = 97;
            this.label9.Text = "总重量";
            // 
            // btn_ExportSmall_NPOI
            // 
            this.btn_ExportSmall_NPOI.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_ExportSmall_NPOI.Location = new System.Drawing.Point(560, 45);
            this.btn_ExportSmall_NPOI.Name = "btn_ExportSmall_NPOI";
            this.btn_ExportSmall_NPOI.Size = new System.Drawing.Size(92, 39);
            this.btn_ExportSmall_NPOI.TabIndex = 103;
            this.btn_ExportSmall_NPOI.Text = "导出(小)";
            this.btn_ExportSmall_NPOI.UseVisualStyleBackColor = true;
            this.btn_ExportSmall_NPOI.Click += new System.EventHandler(this.btn_ExportSmall_NPOI_Click);
            // 
            // btn_Export_NPOI
            // 
            this.btn_Export_NPOI.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Export_NPOI.Location = new System.Drawing.Point(453, 45);
            this.btn_Export_NPOI.Name = "btn_Export_NPOI";
            this.btn_Export_NPOI.Size = new System.Drawing.Size(75, 39);
            this.btn_Export_NPOI.TabIndex = 102;
            this.btn_Export_NPOI.Text = "导 出";
            this.btn_Export_NPOI.UseVisualStyleBackColor = true;
            this.btn_Export_NPOI.Click += new System.EventHandler(this.btn_Export_NPOI_Click);
            // 
            // Frm_TransferFeePrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1065, 544);
            this.Controls.Add(this.btn_ExportSmall_NPOI);
            this.Controls.Add(this.btn_Export_NPOI);
            this.Controls.Add(this.lb_TotalTransferFee);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lb_TotalWeight);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.lb_Date);
            this.Controls.Add(this.dateTP_Date);
            this.Controls.Add(this.label_RowNum);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.dataGV_TransferFee);
            this.Name = "Frm_TransferFeePrint";
            this.Text = "中转费打印";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_TransferFee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lb_Date;
        private System.Windows.Forms.DateTimePicker dateTP_Date;
        private System.Windows.Forms.Label label_RowNum;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.DataGridView dataGV_TransferFee;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Label lb_TotalTransferFee;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lb_TotalWeight;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btn_ExportSmall_NPOI;
        private System.Windows.Forms.Button btn_Export_NPOI;
    }
}
