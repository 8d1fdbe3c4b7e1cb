namespace PostAccountManagement
{
    partial class Frm_Account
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.label_RowNum = new System.Windows.Forms.Label();
            this.dataGV_Account = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Type = new System.Windows.Forms.ComboBox();
            this.tb_PostNo = new System.Windows.Forms.TextBox();
            this.lb_PostNo = new System.Windows.Forms.Label();
            this.lb_Destination = new System.Windows.Forms.Label();
            this.cmb_Destination = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Salesman = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Customer = new System.Windows.Forms.ComboBox();
            this.lb_DateTo = new System.Windows.Forms.Label();
            this.dateTP_DateTo = new System.Windows.Forms.DateTimePicker();
            this.lb_DateFrom = new System.Windows.Forms.Label();
            this.dateTP_DateFrom = new System.Windows.Forms.DateTimePicker();
            this.btn_Query = new System.Windows.Forms.Button();
            this.btn_Export_NPOI = new System.Windows.Forms.Button();
            this.dataGV_Sum = new System.Windows.Forms.DataGridView();
            this.columnSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTotalFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDividends = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInvoiceFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnTransferFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Sum)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Quit.Location = new System.Drawing.Point(1080, 24);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 105;
            this.btn_Quit.Text = "退  出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // label_RowNum
            // 
            this.label_RowNum.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.label_RowNum.ForeColor = System.Drawing.Color.Red;
            this.label_RowNum.Location = new System.Drawing.Point(845, 86);
            this.label_RowNum.Name = "label_RowNum";
            this.label_RowNum.Size = new System.Drawing.Size(203, 56);
            this.label_RowNum.TabIndex = 91;
            this.label_RowNum.Text = "label1";
            this.label_RowNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGV_Account
            // 
            this.dataGV_Account.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_Account.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_Account.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_Account.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_Account.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_Account.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGV_Account.Location = new System.Drawing.Point(12, 160);
            this.dataGV_Account.MultiSelect = false;
            this.dataGV_Account.Name = "dataGV_Account";
            this.dataGV_Account.ReadOnly = true;
            this.dataGV_Account.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_Account.RowTemplate.Height = 23;
            this.dataGV_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_Account.Size = new System.Drawing.Size(1143, 311);
            this.dataGV_Account.TabIndex = 89;
            this.dataGV_Account.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_Account_RowPostPaint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(572, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 88;
            this.label3.Text = "类  型";
            // 
            // cmb_Type
            // 
            this.cmb_Type.DropDownHeight = 1060;
            this.cmb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Type.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Type.FormattingEnabled = true;
            this.cmb_Type.IntegralHeight = false;
            this.cmb_Type.Items.AddRange(new object[] {
            "全部",
            "正付",
            "到付",
            "代收货款"});
            this.cmb_Type.Location = new System.Drawing.Point(640, 121);
            this.cmb_Type.Name = "cmb_Type";
            this.cmb_Type.Size = new System.Drawing.Size(111, 24);
            this.cmb_Type.TabIndex = 87;
            // 
            // tb_PostNo
            // 
            this.tb_PostNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostNo.Location = new System.Drawing.Point(121, 75);
            this.tb_PostNo.Name = "tb_PostNo";
            this.tb_PostNo.Size = new System.Drawing.Size(155, 26);
            this.tb_PostNo.TabIndex = 86;
            this.tb_PostNo.Leave += new System.EventHandler(this.tb_PostNo_Leave);
            // 
            // lb_PostNo
            // 
            this.lb_PostNo.AutoSize = true;
            this.lb_PostNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_PostNo.Location = new System.Drawing.Point(37, 78);
            this.lb_PostNo.Name = "lb_PostNo";
            this.lb_PostNo.Size = new System.Drawing.Size(56, 16);
            this.lb_PostNo.TabIndex = 85;
            this.lb_PostNo.Text = "单  号";
            // 
            // lb_Destination
            // 
            this.lb_Destination.AutoSize = true;
            this.lb_Destination.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Destination.Location = new System.Drawing.Point(314, 78);
            this.lb_Destination.Name = "lb_Destination";
            this.lb_Destination.Size = new System.Drawing.Size(56, 16);
            this.lb_Destination.TabIndex = 84;
            this.lb_Destination.Text = "目的地";
            // 
            // cmb_Destination
            // 
            this.cmb_Destination.DropDownHeight = 1060;
            this.cmb_Destination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Destination.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Destination.FormattingEnabled = true;
            this.cmb_Destination.IntegralHeight = false;
            this.cmb_Destination.Items.AddRange(new object[] {
            "全部",
            "辽宁",
            "吉林",
            "黑龙江",
            "北京",
            "天津",
            "河北",
            "江苏",
            "浙江",
            "上海",
            "安徽",
            "山东",
            "广东",
            "河南",
            "陕西",
            "山西",
            "湖北",
            "湖南",
            "广西",
            "福建",
            "江西",
            "内蒙古",
            "四川",
            "重庆",
            "贵州",
            "云南",
            "海南",
            "宁夏",
            "甘肃",
            "青海",
            "新疆",
            "西藏"});
            this.cmb_Destination.Location = new System.Drawing.Point(394, 75);
            this.cmb_Destination.Name = "cmb_Destination";
            this.cmb_Destination.Size = new System.Drawing.Size(153, 24);
            this.cmb_Destination.TabIndex = 83;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(314, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 82;
            this.label2.Text = "业务员";
            // 
            // cmb_Salesman
            // 
            this.cmb_Salesman.DropDownHeight = 600;
            this.cmb_Salesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Salesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Salesman.FormattingEnabled = true;
            this.cmb_Salesman.IntegralHeight = false;
            this.cmb_Salesman.Location = new System.Drawing.Point(394, 118);
            this.cmb_Salesman.Name = "cmb_Salesman";
            this.cmb_Salesman.Size = new System.Drawing.Size(153, 24);
            this.cmb_Salesman.TabIndex = 81;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(36, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 80;
            this.label1.Text = "客  户";
            // 
            // cmb_Customer
            // 
            this.cmb_Customer.DropDownHeight = 600;
            this.cmb_Customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Customer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Customer.FormattingEnabled = true;
            this.cmb_Customer.IntegralHeight = false;
            this.cmb_Customer.Location = new System.Drawing.Point(121, 115);
            this.cmb_Customer.Name = "cmb_Customer";
            this.cmb_Customer.Size = new System.Drawing.Size(155, 24);
            this.cmb_Customer.TabIndex = 79;
            // 
            // lb_DateTo
            // 
            this.lb_DateTo.AutoSize = true;
            this.lb_DateTo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_DateTo.Location = new System.Drawing.Point(308, 34);
            this.lb_DateTo.Name = "lb_DateTo";
            this.lb_DateTo.Size = new System.Drawing.Size(72, 16);
            this.lb_DateTo.TabIndex = 78;
            this.lb_DateTo.Text = "截止日期";
            // 
            // dateTP_DateTo
            // 
            this.dateTP_DateTo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTP_DateTo.Location = new System.Drawing.Point(394, 30);
            this.dateTP_DateTo.Name = "dateTP_DateTo";
            this.dateTP_DateTo.Size = new System.Drawing.Size(153, 26);
            this.dateTP_DateTo.TabIndex = 77;
            // 
            // lb_DateFrom
            // 
            this.lb_DateFrom.AutoSize = true;
            this.lb_DateFrom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_DateFrom.Location = new System.Drawing.Point(37, 34);
            this.lb_DateFrom.Name = "lb_DateFrom";
            this.lb_DateFrom.Size = new System.Drawing.Size(72, 16);
            this.lb_DateFrom.TabIndex = 76;
            this.lb_DateFrom.Text = "起始日期";
            // 
            // dateTP_DateFrom
            // 
            this.dateTP_DateFrom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTP_DateFrom.Location = new System.Drawing.Point(123, 30);
            this.dateTP_DateFrom.Name = "dateTP_DateFrom";
            this.dateTP_DateFrom.Size = new System.Drawing.Size(153, 26);
            this.dateTP_DateFrom.TabIndex = 75;
            // 
            // btn_Query
            // 
            this.btn_Query.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Query.Location = new System.Drawing.Point(764, 24);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 39);
            this.btn_Query.TabIndex = 74;
            this.btn_Query.Text = "查  询";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Export_NPOI
            // 
            this.btn_Export_NPOI.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Export_NPOI.Location = new System.Drawing.Point(866, 24);
            this.btn_Export_NPOI.Name = "btn_Export_NPOI";
            this.btn_Export_NPOI.Size = new System.Drawing.Size(75, 39);
            this.btn_Export_NPOI.TabIndex = 108;
            this.btn_Export_NPOI.Text = "导  出";
            this.btn_Export_NPOI.UseVisualStyleBackColor = true;
            this.btn_Export_NPOI.Click += new System.EventHandler(this.btn_Export_NPOI_Click);
            // 
            // dataGV_Sum
            // 
            this.dataGV_Sum.AllowUserToAddRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_Sum.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGV_Sum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGV_Sum.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_Sum.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGV_Sum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_Sum.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSum,
            this.columnCount,
            this.columnTotalFee,
            this.columnWeight,
            this.columnDividends,
            this.columnInvoiceFee,
            this.columnTransferFee,
            this.columnProfit});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_Sum.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGV_Sum.Location = new System.Drawing.Point(12, 477);
            this.dataGV_Sum.MultiSelect = false;
            this.dataGV_Sum.Name = "dataGV_Sum";
            this.dataGV_Sum.ReadOnly = true;
            this.dataGV_Sum.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_Sum.RowTemplate.Height = 23;
            this.dataGV_Sum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_Sum.Size = new System.Drawing.Size(1143, 55);
            this.dataGV_Sum.TabIndex = 109;
            // 
            // columnSum
            // 
            this.columnSum.HeaderText = "";
            this.columnSum.Name = "columnSum";
            this.columnSum.ReadOnly = true;
            // 
            // columnCount
            // 
            this.columnCount.HeaderText = "数量";
            this.columnCount.Name = "columnCount";
            this.columnCount.ReadOnly = true;
            // 
            // columnTotalFee
            // 
            this.columnTotalFee.HeaderText = "运费";
            this.columnTotalFee.Name = "columnTotalFee";
            this.columnTotalFee.ReadOnly = true;
            // 
            // columnWeight
            // 
            this.columnWeight.HeaderText = "重量";
            this.columnWeight.Name = "columnWeight";
            this.columnWeight.ReadOnly = true;
            // 
            // columnDividends
            // 
            this.columnDividends.HeaderText = "提成";
            this.columnDividends.Name = "columnDividends";
            this.columnDividends.ReadOnly = true;
            // 
            // columnInvoiceFee
            // 
            this.columnInvoiceFee.HeaderText = "发票";
            this.columnInvoiceFee.Name = "columnInvoiceFee";
            this.columnInvoiceFee.ReadOnly = true;
            // 
            // columnTransferFee
            // 
            this.columnTransferFee.HeaderText = "中转费";
            this.columnTransferFee.Name = "columnTransferFee";
            this.columnTransferFee.ReadOnly = true;
            // 
            // columnProfit
            // 
            this.columnProfit.HeaderText = "毛利润";
            this.columnProfit.Name = "columnProfit";
            this.columnProfit.ReadOnly = true;
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Remarks.Location = new System.Drawing.Point(640, 75);
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(111, 26);
            this.tb_Remarks.TabIndex = 111;
            this.tb_Remarks.Leave += new System.EventHandler(this.tb_Remarks_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(572, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 110;
            this.label4.Text = "备  注";
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.Location = new System.Drawing.Point(973, 23);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 39);
            this.btn_Delete.TabIndex = 112;
            this.btn_Delete.Text = "删  除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // Frm_Account
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1167, 544);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.tb_Remarks);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGV_Sum);
            this.Controls.Add(this.btn_Export_NPOI);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.label_RowNum);
            this.Controls.Add(this.dataGV_Account);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_Type);
            this.Controls.Add(this.tb_PostNo);
            this.Controls.Add(this.lb_PostNo);
            this.Controls.Add(this.lb_Destination);
            this.Controls.Add(this.cmb_Destination);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Salesman);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Customer);
            this.Controls.Add(this.lb_DateTo);
            this.Controls.Add(this.dateTP_DateTo);
            this.Controls.Add(this.lb_DateFrom);
            this.Controls.Add(this.dateTP_DateFrom);
            this.Controls.Add(this.btn_Query);
            this.Name = "Frm_Account";
            this.Text = "账务统计";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Sum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Label label_RowNum;
        private System.Windows.Forms.DataGridView dataGV_Account;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Type;
        private System.Windows.Forms.TextBox tb_PostNo;
        private System.Windows.Forms.Label lb_PostNo;
        private System.Windows.Forms.Label lb_Destination;
        private System.Windows.Forms.ComboBox cmb_Destination;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Salesman;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Customer;
        private System.Windows.Forms.Label lb_DateTo;
        private System.Windows.Forms.DateTimePicker dateTP_DateTo;
        private System.Windows.Forms.Label lb_DateFrom;
        private System.Windows.Forms.DateTimePicker dateTP_DateFrom;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.Button btn_Export_NPOI;
        private System.Windows.Forms.DataGridView dataGV_Sum;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTotalFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDividends;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInvoiceFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnTransferFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnProfit;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Delete;
    }
}
