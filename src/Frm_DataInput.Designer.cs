namespace PostAccountManagement
{
    partial class Frm_DataInput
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmb_ActPrice = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label_RemainNo = new System.Windows.Forms.Label();
            this.btn_Save = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Salesman = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Customer = new System.Windows.Forms.ComboBox();
            this.lb_ActPrice = new System.Windows.Forms.Label();
            this.tb_PostNo = new System.Windows.Forms.TextBox();
            this.lb_PostNo = new System.Windows.Forms.Label();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.lb_Destination = new System.Windows.Forms.Label();
            this.cmb_Destination = new System.Windows.Forms.ComboBox();
            this.label_RowNum = new System.Windows.Forms.Label();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.dataGV_DataInput = new System.Windows.Forms.DataGridView();
            this.columnPostNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCompanyWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDestination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInputDestination = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnSalesman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnActPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStandardPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLoadTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnReleaseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDividends = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTransferFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnInvoiceFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnNetIncome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPostType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnRemainRowsNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnNeedSave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lb_Date = new System.Windows.Forms.Label();
            this.dateTP_Date = new System.Windows.Forms.DateTimePicker();
            this.btn_Query = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_InputWeight_NPOI = new System.Windows.Forms.Button();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Weight = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_AutoProcess = new System.Windows.Forms.Button();
            this.btn_YTOFitZiKeCustomer = new System.Windows.Forms.Button();
            this.btn_YDCustomer = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataInput)).BeginInit();
            this.SuspendLayout();
            // 
            // cmb_ActPrice
            // 
            this.cmb_ActPrice.DropDownHeight = 1060;
            this.cmb_ActPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.cmb_ActPrice.FormattingEnabled = true;
            this.cmb_ActPrice.IntegralHeight = false;
            this.cmb_ActPrice.Items.AddRange(new object[] {
            "0",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "12",
            "15",
            "20"});
            this.cmb_ActPrice.Location = new System.Drawing.Point(553, 105);
            this.cmb_ActPrice.Name = "cmb_ActPrice";
            this.cmb_ActPrice.Size = new System.Drawing.Size(101, 24);
            this.cmb_ActPrice.TabIndex = 44;
            this.cmb_ActPrice.Leave += new System.EventHandler(this.cmb_ActPrice_Leave);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(859, 134);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 44);
            this.label5.TabIndex = 43;
            this.label5.Text = "/";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RemainNo
            // 
            this.label_RemainNo.Font = new System.Drawing.Font("宋体", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RemainNo.ForeColor = System.Drawing.Color.Red;
            this.label_RemainNo.Location = new System.Drawing.Point(705, 134);
            this.label_RemainNo.Name = "label_RemainNo";
            this.label_RemainNo.Size = new System.Drawing.Size(147, 44);
            this.label_RemainNo.TabIndex = 42;
            this.label_RemainNo.Text = "0";
            this.label_RemainNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Save.Location = new System.Drawing.Point(890, 18);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 39);
            this.btn_Save.TabIndex = 41;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(298, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 40;
            this.label3.Text = "类  型";
            // 
            // cmb_Type
            // 
            this.cmb_Type.DropDownHeight = 1060;
            this.cmb_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Type.Font = new System.Drawing.Font("宋体", 12F);
            this.cmb_Type.FormattingEnabled = true;
            this.cmb_Type.IntegralHeight = false;
            this.cmb_Type.Items.AddRange(new object[] {
            "正付",
            "到付",
            "代收货款"});
            this.cmb_Type.Location = new System.Drawing.Point(360, 105);
            this.cmb_Type.Name = "cmb_Type";
            this.cmb_Type.Size = new System.Drawing.Size(124, 24);
            this.cmb_Type.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(298, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 38;
            this.label2.Text = "业务员";
            // 
            // cmb_Salesman
            // 
            this.cmb_Salesman.DropDownHeight = 600;
            this.cmb_Salesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Salesman.Font = new System.Drawing.Font("宋体", 12F);
            this.cmb_Salesman.FormattingEnabled = true;
            this.cmb_Salesman.IntegralHeight = false;
            this.cmb_Salesman.Location = new System.Drawing.Point(360, 63);
            this.cmb_Salesman.Name = "cmb_Salesman";
            this.cmb_Salesman.Size = new System.Drawing.Size(124, 24);
            this.cmb_Salesman.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(53, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 36;
            this.label1.Text = "客  户";
            // 
            // cmb_Customer
            // 
            this.cmb_Customer.DropDownHeight = 600;
            this.cmb_Customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Customer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Customer.FormattingEnabled = true;
            this.cmb_Customer.IntegralHeight = false;
            this.cmb_Customer.Location = new System.Drawing.Point(119, 63);
            this.cmb_Customer.Name = "cmb_Customer";
            this.cmb_Customer.Size = new System.Drawing.Size(165, 24);
            this.cmb_Customer.TabIndex = 35;
            this.cmb_Customer.SelectedValueChanged += new System.EventHandler(this.cmb_Customer_SelectedValueChanged);
            // 
            // lb_ActPrice
            // 
            this.lb_ActPrice.AutoSize = true;
            this.lb_ActPrice.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_ActPrice.Location = new System.Drawing.Point(492, 108);
            this.lb_ActPrice.Name = "lb_ActPrice";
            this.lb_ActPrice.Size = new System.Drawing.Size(56, 16);
            this.lb_ActPrice.TabIndex = 34;
            this.lb_ActPrice.Text = "实收价";
            // 
            // tb_PostNo
            // 
            this.tb_PostNo.Font = new System.Drawing.Font("宋体", 12F);
            this.tb_PostNo.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tb_PostNo.Location = new System.Drawing.Point(360, 21);
            this.tb_PostNo.Name = "tb_PostNo";
            this.tb_PostNo.Size = new System.Drawing.Size(294, 26);
            this.tb_PostNo.TabIndex = 31;
            this.tb_PostNo.TextChanged += new System.EventHandler(this.tb_PostNo_TextChanged);
            // 
            // lb_PostNo
            // 
            this.lb_PostNo.AutoSize = true;
            this.lb_PostNo.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_PostNo.Location = new System.Drawing.Point(298, 23);
            this.lb_PostNo.Name = "lb_PostNo";
            this.lb_PostNo.Size = new System.Drawing.Size(56, 16);
            this.lb_PostNo.TabIndex = 30;
            this.lb_PostNo.Text = "单  号";
            // 
            // btn_Modify
            // 
            this.btn_Modify.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Modify.Location = new System.Drawing.Point(699, 76);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size(75, 39);
            this.btn_Modify.TabIndex = 29;
            this.btn_Modify.Text = "修 改";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // lb_Destination
            // 
            this.lb_Destination.AutoSize = true;
            this.lb_Destination.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_Destination.Location = new System.Drawing.Point(492, 66);
            this.lb_Destination.Name = "lb_Destination";
            this.lb_Destination.Size = new System.Drawing.Size(56, 16);
            this.lb_Destination.TabIndex = 28;
            this.lb_Destination.Text = "目的地";
            // 
            // cmb_Destination
            // 
            this.cmb_Destination.DropDownHeight = 600;
            this.cmb_Destination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Destination.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Destination.FormattingEnabled = true;
            this.cmb_Destination.IntegralHeight = false;
            this.cmb_Destination.Items.AddRange(new object[] {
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
            this.cmb_Destination.Location = new System.Drawing.Point(553, 63);
            this.cmb_Destination.Name = "cmb_Destination";
            this.cmb_Destination.Size = new System.Drawing.Size(101, 24);
            this.cmb_Destination.TabIndex = 27;
            // 
            // label_RowNum
            // 
            this.label_RowNum.Font = new System.Drawing.Font("宋体", 36F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RowNum.ForeColor = System.Drawing.Color.Red;
            this.label_RowNum.Location = new System.Drawing.Point(912, 134);
            this.label_RowNum.Name = "label_RowNum";
            this.label_RowNum.Size = new System.Drawing.Size(147, 44);
            this.label_RowNum.TabIndex = 26;
            this.label_RowNum.Text = "0";
            this.label_RowNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Quit.Location = new System.Drawing.Point(984, 18);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 25;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // dataGV_DataInput
            // 
            this.dataGV_DataInput.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_DataInput.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_DataInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_DataInput.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_DataInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_DataInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPostNo,
            this.columnCompanyWeight,
            this.columnDestination,
            this.columnInputDestination,
            this.columnCustomer,
            this.columnSalesman,
            this.columnActPrice,
            this.ColumnStandardPrice,
            this.columnRemarks,
            this.columnLoadTime,
            this.columnReleaseTime,
            this.ColumnDividends,
            this.ColumnTransferFee,
            this.ColumnInvoiceFee,
            this.ColumnNetIncome,
            this.columnPostType,
            this.columnRemainRowsNum,
            this.columnNeedSave});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_DataInput.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGV_DataInput.Location = new System.Drawing.Point(12, 205);
            this.dataGV_DataInput.MultiSelect = false;
            this.dataGV_DataInput.Name = "dataGV_DataInput";
            this.dataGV_DataInput.ReadOnly = true;
            this.dataGV_DataInput.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_DataInput.RowTemplate.Height = 23;
            this.dataGV_DataInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_DataInput.Size = new System.Drawing.Size(1089, 305);
            this.dataGV_DataInput.TabIndex = 23;
            this.dataGV_DataInput.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGV_DataInput_CellClick);
            this.dataGV_DataInput.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_DataInput_RowPostPaint);
            // 
            // columnPostNo
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnPostNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.columnPostNo.HeaderText = "单号";
            this.columnPostNo.Name = "columnPostNo";
            this.columnPostNo.ReadOnly = true;
            this.columnPostNo.Width = 150;
            // 
            // columnCompanyWeight
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnCompanyWeight.DefaultCellStyle = dataGridViewCellStyle5;
            this.columnCompanyWeight.HeaderText = "重量";
            this.columnCompanyWeight.Name = "columnCompanyWeight";
            this.columnCompanyWeight.ReadOnly = true;
            // 
            // columnDestination
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnDestination.DefaultCellStyle = dataGridViewCellStyle6;
            this.columnDestination.HeaderText = "目的地";
            this.columnDestination.Name = "columnDestination";
            this.columnDestination.ReadOnly = true;
            // 
            // columnInputDestination
            // 
            this.columnInputDestination.HeaderText = "派件网点";
            this.columnInputDestination.Name = "columnInputDestination";
            this.columnInputDestination.ReadOnly = true;
            this.columnInputDestination.Width = 200;
            // 
            // columnCustomer
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnCustomer.DefaultCellStyle = dataGridViewCellStyle7;
            this.columnCustomer.HeaderText = "客户";
            this.columnCustomer.Name = "columnCustomer";
            this.columnCustomer.ReadOnly = true;
            // 
            // columnSalesman
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnSalesman.DefaultCellStyle = dataGridViewCellStyle8;
            this.columnSalesman.HeaderText = "业务员";
            this.columnSalesman.Name = "columnSalesman";
            this.columnSalesman.ReadOnly = true;
            // 
            // columnActPrice
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnActPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.columnActPrice.HeaderText = "实收价";
            this.columnActPrice.Name = "columnActPrice";
            this.columnActPrice.ReadOnly = true;
            this.columnActPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnStandardPrice
            // 
            this.ColumnStandardPrice.HeaderText = "正价";
            this.ColumnStandardPrice.Name = "ColumnStandardPrice";
            this.ColumnStandardPrice.ReadOnly = true;
            this.ColumnStandardPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnRemarks
            // 
            this.columnRemarks.HeaderText = "备注";
            this.columnRemarks.Name = "columnRemarks";
            this.columnRemarks.ReadOnly = true;
            this.columnRemarks.Width = 150;
            // 
            // columnLoadTime
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnLoadTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.columnLoadTime.HeaderText = "发件时间";
            this.columnLoadTime.Name = "columnLoadTime";
            this.columnLoadTime.ReadOnly = true;
            this.columnLoadTime.Width = 200;
            // 
            // columnReleaseTime
            // 
            this.columnReleaseTime.HeaderText = "面单发放时间";
            this.columnReleaseTime.Name = "columnReleaseTime";
            this.columnReleaseTime.ReadOnly = true;
            this.columnReleaseTime.Width = 200;
            // 
            // ColumnDividends
            // 
            this.ColumnDividends.HeaderText = "提成";
            this.ColumnDividends.Name = "ColumnDividends";
            this.ColumnDividends.ReadOnly = true;
            this.ColumnDividends.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnTransferFee
            // 
            this.ColumnTransferFee.HeaderText = "中转费";
            this.ColumnTransferFee.Name = "ColumnTransferFee";
            this.ColumnTransferFee.ReadOnly = true;
            this.ColumnTransferFee.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnInvoiceFee
            // 
            this.ColumnInvoiceFee.HeaderText = "发票";
            this.ColumnInvoiceFee.Name = "ColumnInvoiceFee";
            this.ColumnInvoiceFee.ReadOnly = true;
            this.ColumnInvoiceFee.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnNetIncome
            // 
            this.ColumnNetIncome.HeaderText = "净利润";
            this.ColumnNetIncome.Name = "ColumnNetIncome";
            this.ColumnNetIncome.ReadOnly = true;
            this.ColumnNetIncome.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // columnPostType
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.columnPostType.DefaultCellStyle = dataGridViewCellStyle11;
            this.columnPostType.HeaderText = "面单类型";
            this.columnPostType.Name = "columnPostType";
            this.columnPostType.ReadOnly = true;
            // 
            // columnRemainRowsNum
            // 
            this.columnRemainRowsNum.HeaderText = "修改";
            this.columnRemainRowsNum.Name = "columnRemainRowsNum";
            this.columnRemainRowsNum.ReadOnly = true;
            this.columnRemainRowsNum.Visible = false;
            this.columnRemainRowsNum.Width = 40;
            // 
            // columnNeedSave
            // 
            this.columnNeedSave.HeaderText = "保存";
            this.columnNeedSave.Name = "columnNeedSave";
            this.columnNeedSave.ReadOnly = true;
            this.columnNeedSave.Visible = false;
            this.columnNeedSave.Width = 40;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Delete.Location = new System.Drawing.Point(890, 76);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 39);
            this.btn_Delete.TabIndex = 46;
            this.btn_Delete.Text = "删 除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Add.Location = new System.Drawing.Point(793, 76);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 39);
            this.btn_Add.TabIndex = 45;
            this.btn_Add.Text = "添 加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lb_Date
            // 
            this.lb_Date.AutoSize = true;
            this.lb_Date.Font = new System.Drawing.Font("宋体", 12F);
            this.lb_Date.Location = new System.Drawing.Point(54, 23);
            this.lb_Date.Name = "lb_Date";
            this.lb_Date.Size = new System.Drawing.Size(56, 16);
            this.lb_Date.TabIndex = 50;
            this.lb_Date.Text = "日  期";
            // 
            // dateTP_Date
            // 
            this.dateTP_Date.Font = new System.Drawing.Font("宋体", 12F);
            this.dateTP_Date.Location = new System.Drawing.Point(119, 19);
            this.dateTP_Date.Name = "dateTP_Date";
            this.dateTP_Date.Size = new System.Drawing.Size(165, 26);
            this.dateTP_Date.TabIndex = 49;
            // 
            // btn_Query
            // 
            this.btn_Query.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Query.Location = new System.Drawing.Point(699, 18);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 39);
            this.btn_Query.TabIndex = 48;
            this.btn_Query.Text = "查 询";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Clear.Location = new System.Drawing.Point(674, 155);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(75, 39);
            this.btn_Clear.TabIndex = 51;
            this.btn_Clear.Text = "清 除";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Visible = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_InputWeight_NPOI
            // 
            this.btn_InputWeight_NPOI.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_InputWeight_NPOI.Location = new System.Drawing.Point(793, 18);
            this.btn_InputWeight_NPOI.Name = "btn_InputWeight_NPOI";
            this.btn_InputWeight_NPOI.Size = new System.Drawing.Size(75, 39);
            this.btn_InputWeight_NPOI.TabIndex = 52;
            this.btn_InputWeight_NPOI.Text = "导 入";
            this.btn_InputWeight_NPOI.UseVisualStyleBackColor = true;
            this.btn_InputWeight_NPOI.Click += new System.EventHandler(this.btn_InputWeight_NPOI_Click);
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Font = new System.Drawing.Font("宋体", 12F);
            this.tb_Remarks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Remarks.Location = new System.Drawing.Point(119, 142);
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(535, 26);
            this.tb_Remarks.TabIndex = 54;
            this.tb_Remarks.Leave += new System.EventHandler(this.tb_Remarks_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(54, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 16);
            this.label4.TabIndex = 53;
            this.label4.Text = "备  注";
            // 
            // tb_Weight
            // 
            this.tb_Weight.Font = new System.Drawing.Font("宋体", 12F);
            this.tb_Weight.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tb_Weight.Location = new System.Drawing.Point(119, 102);
            this.tb_Weight.Name = "tb_Weight";
            this.tb_Weight.Size = new System.Drawing.Size(165, 26);
            this.tb_Weight.TabIndex = 56;
            this.tb_Weight.Leave += new System.EventHandler(this.tb_Weight_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(54, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 55;
            this.label6.Text = "重  量";
            // 
            // btn_AutoProcess
            // 
            this.btn_AutoProcess.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_AutoProcess.Location = new System.Drawing.Point(984, 76);
            this.btn_AutoProcess.Name = "btn_AutoProcess";
            this.btn_AutoProcess.Size = new System.Drawing.Size(75, 39);
            this.btn_AutoProcess.TabIndex = 57;
            this.btn_AutoProcess.Text = "自 动";
            this.btn_AutoProcess.UseVisualStyleBackColor = true;
            this.btn_AutoProcess.Click += new System.EventHandler(this.btn_AutoProcess_Click);
            // 
            // btn_YTOFitZiKeCustomer
            // 
            this.btn_YTOFitZiKeCustomer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_YTOFitZiKeCustomer.Location = new System.Drawing.Point(12, 174);
            this.btn_YTOFitZiKeCustomer.Name = "btn_YTOFitZiKeCustomer";
            this.btn_YTOFitZiKeCustomer.Size = new System.Drawing.Size(165, 25);
            this.btn_YTOFitZiKeCustomer.TabIndex = 58;
            this.btn_YTOFitZiKeCustomer.Text = "导入发件表格中的客户";
            this.btn_YTOFitZiKeCustomer.UseVisualStyleBackColor = true;
            this.btn_YTOFitZiKeCustomer.Visible = false;
            this.btn_YTOFitZiKeCustomer.Click += new System.EventHandler(this.btn_YTOFitZiKeCustomer_Click);
            // 
            // btn_YDCustomer
            // 
            this.btn_YDCustomer.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_YDCustomer.Location = new System.Drawing.Point(203, 174);
            this.btn_YDCustomer.Name = "btn_YDCustomer";
            this.btn_YDCustomer.Size = new System.Drawing.Size(164, 25);
            this.btn_YDCustomer.TabIndex = 59;
            this.btn_YDCustomer.Text = "韵达电子面单客户";
            this.btn_YDCustomer.UseVisualStyleBackColor = true;
            this.btn_YDCustomer.Visible = false;
            this.btn_YDCustomer.Click += new System.EventHandler(this.btn_YDCustomer_Click);
            // 
            // Frm_DataInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(1113, 544);
            this.Controls.Add(this.btn_YDCustomer);
            this.Controls.Add(this.btn_YTOFitZiKeCustomer);
            this.Controls.Add(this.btn_AutoProcess);
            this.Controls.Add(this.tb_Weight);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_Remarks);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_InputWeight_NPOI);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.lb_Date);
            this.Controls.Add(this.dateTP_Date);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.cmb_ActPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_RemainNo);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_Type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Salesman);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Customer);
            this.Controls.Add(this.lb_ActPrice);
            this.Controls.Add(this.tb_PostNo);
            this.Controls.Add(this.lb_PostNo);
            this.Controls.Add(this.btn_Modify);
            this.Controls.Add(this.lb_Destination);
            this.Controls.Add(this.cmb_Destination);
            this.Controls.Add(this.label_RowNum);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.dataGV_DataInput);
            this.Name = "Frm_DataInput";
            this.Text = "发件信息录入";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataInput)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmb_ActPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_RemainNo;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Salesman;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Customer;
        private System.Windows.Forms.Label lb_ActPrice;
        private System.Windows.Forms.TextBox tb_PostNo;
        private System.Windows.Forms.Label lb_PostNo;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Label lb_Destination;
        private System.Windows.Forms.ComboBox cmb_Destination;
        private System.Windows.Forms.Label label_RowNum;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.DataGridView dataGV_DataInput;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label lb_Date;
        private System.Windows.Forms.DateTimePicker dateTP_Date;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_InputWeight_NPOI;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_Weight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_AutoProcess;
        private System.Windows.Forms.Button btn_YTOFitZiKeCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPostNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCompanyWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDestination;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInputDestination;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSalesman;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnActPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStandardPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLoadTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnReleaseTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDividends;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTransferFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInvoiceFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNetIncome;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPostType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnRemainRowsNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnNeedSave;
        private System.Windows.Forms.Button btn_YDCustomer;
    }
}
