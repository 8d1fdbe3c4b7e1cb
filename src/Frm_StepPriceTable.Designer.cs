namespace PostAccountManagement
{
    partial class Frm_StepPriceTable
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.tb_NewPriceTableName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_PriceTbale = new System.Windows.Forms.ComboBox();
            this.dataGV_StepPriceTableView = new System.Windows.Forms.DataGridView();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_Query = new System.Windows.Forms.Button();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.tabCtl_StepPriceTable = new System.Windows.Forms.TabControl();
            this.tabPage_View = new System.Windows.Forms.TabPage();
            this.tabPage_Save = new System.Windows.Forms.TabPage();
            this.dataGV_StepPriceTableSave = new System.Windows.Forms.DataGridView();
            this.columnSeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDestn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeightNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPriceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeightFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeightTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStepWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPriceFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gBox_Destn = new System.Windows.Forms.GroupBox();
            this.lstBox_Selected = new System.Windows.Forms.ListBox();
            this.btn_UnSelected = new System.Windows.Forms.Button();
            this.btn_Selected = new System.Windows.Forms.Button();
            this.lstBox_All = new System.Windows.Forms.ListBox();
            this.gBox_ComputeRule = new System.Windows.Forms.GroupBox();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.btn_Complete = new System.Windows.Forms.Button();
            this.btn_AddRule = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_PriceFee = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_WeightTo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_StepWeight = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_WeightFrom = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_ComputeType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.columnViewSeqNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnViewDestn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnViewPriceRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnViewStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_StepPriceTableView)).BeginInit();
            this.tabCtl_StepPriceTable.SuspendLayout();
            this.tabPage_View.SuspendLayout();
            this.tabPage_Save.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_StepPriceTableSave)).BeginInit();
            this.gBox_Destn.SuspendLayout();
            this.gBox_ComputeRule.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.Location = new System.Drawing.Point(763, 33);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 39);
            this.btn_Delete.TabIndex = 143;
            this.btn_Delete.Text = "删 除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // tb_NewPriceTableName
            // 
            this.tb_NewPriceTableName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_NewPriceTableName.Location = new System.Drawing.Point(181, 71);
            this.tb_NewPriceTableName.Name = "tb_NewPriceTableName";
            this.tb_NewPriceTableName.Size = new System.Drawing.Size(245, 26);
            this.tb_NewPriceTableName.TabIndex = 142;
            this.tb_NewPriceTableName.Leave += new System.EventHandler(this.tb_NewPriceTableName_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(55, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 16);
            this.label6.TabIndex = 141;
            this.label6.Text = "新价格表名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(80, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 140;
            this.label1.Text = "名  称";
            // 
            // cmb_PriceTbale
            // 
            this.cmb_PriceTbale.DropDownHeight = 1060;
            this.cmb_PriceTbale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_PriceTbale.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_PriceTbale.FormattingEnabled = true;
            this.cmb_PriceTbale.IntegralHeight = false;
            this.cmb_PriceTbale.Location = new System.Drawing.Point(181, 26);
            this.cmb_PriceTbale.Name = "cmb_PriceTbale";
            this.cmb_PriceTbale.Size = new System.Drawing.Size(245, 24);
            this.cmb_PriceTbale.TabIndex = 139;
            // 
            // dataGV_StepPriceTableView
            // 
            this.dataGV_StepPriceTableView.AllowUserToAddRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_StepPriceTableView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGV_StepPriceTableView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_StepPriceTableView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGV_StepPriceTableView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_StepPriceTableView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnViewSeqNo,
            this.columnViewDestn,
            this.columnViewPriceRule,
            this.columnViewStartDate});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_StepPriceTableView.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGV_StepPriceTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV_StepPriceTableView.Location = new System.Drawing.Point(3, 3);
            this.dataGV_StepPriceTableView.MultiSelect = false;
            this.dataGV_StepPriceTableView.Name = "dataGV_StepPriceTableView";
            this.dataGV_StepPriceTableView.ReadOnly = true;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_StepPriceTableView.RowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGV_StepPriceTableView.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_StepPriceTableView.RowTemplate.Height = 23;
            this.dataGV_StepPriceTableView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_StepPriceTableView.Size = new System.Drawing.Size(467, 397);
            this.dataGV_StepPriceTableView.TabIndex = 138;
            this.dataGV_StepPriceTableView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_StepPriceTableView_RowPostPaint);
            // 
            // btn_New
            // 
            this.btn_New.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_New.Location = new System.Drawing.Point(566, 33);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(75, 39);
            this.btn_New.TabIndex = 137;
            this.btn_New.Text = "新 建";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_Query
            // 
            this.btn_Query.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Query.Location = new System.Drawing.Point(471, 33);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 39);
            this.btn_Query.TabIndex = 136;
            this.btn_Query.Text = "查 询";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Quit.Location = new System.Drawing.Point(856, 33);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 135;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Save.Location = new System.Drawing.Point(665, 33);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 39);
            this.btn_Save.TabIndex = 134;
            this.btn_Save.Text = "保 存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // tabCtl_StepPriceTable
            // 
            this.tabCtl_StepPriceTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtl_StepPriceTable.Controls.Add(this.tabPage_View);
            this.tabCtl_StepPriceTable.Controls.Add(this.tabPage_Save);
            this.tabCtl_StepPriceTable.Location = new System.Drawing.Point(12, 113);
            this.tabCtl_StepPriceTable.Name = "tabCtl_StepPriceTable";
            this.tabCtl_StepPriceTable.SelectedIndex = 0;
            this.tabCtl_StepPriceTable.Size = new System.Drawing.Size(481, 429);
            this.tabCtl_StepPriceTable.TabIndex = 144;
            // 
            // tabPage_View
            // 
            this.tabPage_View.Controls.Add(this.dataGV_StepPriceTableView);
            this.tabPage_View.Location = new System.Drawing.Point(4, 22);
            this.tabPage_View.Name = "tabPage_View";
            this.tabPage_View.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_View.Size = new System.Drawing.Size(473, 403);
            this.tabPage_View.TabIndex = 0;
            this.tabPage_View.Text = "价格表描述";
            this.tabPage_View.UseVisualStyleBackColor = true;
            // 
            // tabPage_Save
            // 
            this.tabPage_Save.Controls.Add(this.dataGV_StepPriceTableSave);
            this.tabPage_Save.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Save.Name = "tabPage_Save";
            this.tabPage_Save.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Save.Size = new System.Drawing.Size(473, 403);
            this.tabPage_Save.TabIndex = 1;
            this.tabPage_Save.Text = "详细信息";
            this.tabPage_Save.UseVisualStyleBackColor = true;
            // 
            // dataGV_StepPriceTableSave
            // 
            this.dataGV_StepPriceTableSave.AllowUserToAddRows = false;
            this.dataGV_StepPriceTableSave.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_StepPriceTableSave.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_StepPriceTableSave.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGV_StepPriceTableSave.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_StepPriceTableSave.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnSeqNo,
            this.columnDestn,
            this.columnWeightNo,
            this.columnPriceType,
            this.columnWeightFrom,
            this.columnWeightTo,
            this.columnStepWeight,
            this.columnPriceFee,
            this.columnStartDate});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_StepPriceTableSave.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGV_StepPriceTableSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV_StepPriceTableSave.Location = new System.Drawing.Point(3, 3);
            this.dataGV_StepPriceTableSave.MultiSelect = false;
            this.dataGV_StepPriceTableSave.Name = "dataGV_StepPriceTableSave";
            this.dataGV_StepPriceTableSave.ReadOnly = true;
            this.dataGV_StepPriceTableSave.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_StepPriceTableSave.RowTemplate.Height = 23;
            this.dataGV_StepPriceTableSave.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_StepPriceTableSave.Size = new System.Drawing.Size(467, 397);
            this.dataGV_StepPriceTableSave.TabIndex = 139;
            this.dataGV_StepPriceTableSave.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_StepPriceTableSave_RowPostPaint);
            // 
            // columnSeqNo
            // 
            this.columnSeqNo.HeaderText = "序号";
            this.columnSeqNo.Name = "columnSeqNo";
            this.columnSeqNo.ReadOnly = true;
            this.columnSeqNo.Width = 70;
            // 
            // columnDestn
            // 
            this.columnDestn.HeaderText = "目的地";
            this.columnDestn.Name = "columnDestn";
            this.columnDestn.ReadOnly = true;
            // 
            // columnWeightNo
            // 
            this.columnWeightNo.HeaderText = "重量顺序";
            this.columnWeightNo.Name = "columnWeightNo";
            this.columnWeightNo.ReadOnly = true;
            // 
            // columnPriceType
            // 
            this.columnPriceType.HeaderText = "计价方式";
            this.columnPriceType.Name = "columnPriceType";
            this.columnPriceType.ReadOnly = true;
            // 
            // columnWeightFrom
            // 
            this.columnWeightFrom.HeaderText = "起始重量";
            this.columnWeightFrom.Name = "columnWeightFrom";
            this.columnWeightFrom.ReadOnly = true;
            // 
            // columnWeightTo
            // 
            this.columnWeightTo.HeaderText = "截止重量";
            this.columnWeightTo.Name = "columnWeightTo";
            this.columnWeightTo.ReadOnly = true;
            // 
            // columnStepWeight
            // 
            this.columnStepWeight.HeaderText = "递增重量";
            this.columnStepWeight.Name = "columnStepWeight";
            this.columnStepWeight.ReadOnly = true;
            // 
            // columnPriceFee
            // 
            this.columnPriceFee.HeaderText = "价格";
            this.columnPriceFee.Name = "columnPriceFee";
            this.columnPriceFee.ReadOnly = true;
            // 
            // columnStartDate
            // 
            this.columnStartDate.HeaderText = "启用日期";
            this.columnStartDate.Name = "columnStartDate";
            this.columnStartDate.ReadOnly = true;
            this.columnStartDate.Width = 200;
            // 
            // gBox_Destn
            // 
            this.gBox_Destn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gBox_Destn.Controls.Add(this.lstBox_Selected);
            this.gBox_Destn.Controls.Add(this.btn_UnSelected);
            this.gBox_Destn.Controls.Add(this.btn_Selected);
            this.gBox_Destn.Controls.Add(this.lstBox_All);
            this.gBox_Destn.Location = new System.Drawing.Point(517, 113);
            this.gBox_Destn.Name = "gBox_Destn";
            this.gBox_Destn.Size = new System.Drawing.Size(425, 265);
            this.gBox_Destn.TabIndex = 145;
            this.gBox_Destn.TabStop = false;
            this.gBox_Destn.Text = "第一步：选择目的地";
            // 
            // lstBox_Selected
            // 
            this.lstBox_Selected.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstBox_Selected.FormattingEnabled = true;
            this.lstBox_Selected.ItemHeight = 16;
            this.lstBox_Selected.Location = new System.Drawing.Point(262, 25);
            this.lstBox_Selected.Name = "lstBox_Selected";
            this.lstBox_Selected.Size = new System.Drawing.Size(152, 228);
            this.lstBox_Selected.TabIndex = 3;
            this.lstBox_Selected.DoubleClick += new System.EventHandler(this.lstBox_Selected_DoubleClick);
            // 
            // btn_UnSelected
            // 
            this.btn_UnSelected.Location = new System.Drawing.Point(180, 155);
            this.btn_UnSelected.Name = "btn_UnSelected";
            this.btn_UnSelected.Size = new System.Drawing.Size(59, 23);
            this.btn_UnSelected.TabIndex = 2;
            this.btn_UnSelected.Text = "<<";
            this.btn_UnSelected.UseVisualStyleBackColor = true;
            this.btn_UnSelected.Click += new System.EventHandler(this.btn_UnSelected_Click);
            // 
            // btn_Selected
            // 
            this.btn_Selected.Location = new System.Drawing.Point(180, 98);
            this.btn_Selected.Name = "btn_Selected";
            this.btn_Selected.Size = new System.Drawing.Size(59, 23);
            this.btn_Selected.TabIndex = 1;
            this.btn_Selected.Text = ">>";
            this.btn_Selected.UseVisualStyleBackColor = true;
            this.btn_Selected.Click += new System.EventHandler(this.btn_Selected_Click);
            // 
            // lstBox_All
            // 
            this.lstBox_All.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstBox_All.FormattingEnabled = true;
            this.lstBox_All.ItemHeight = 16;
            this.lstBox_All.Items.AddRange(new object[] {
            "辽宁",
            "吉林",
            "黑龙江",
            "浙江",
            "江苏",
            "上海",
            "北京",
            "天津",
            "河北",
            "内蒙古",
            "河南",
            "广东",
            "广西",
            "江西",
            "云南",
            "福建",
            "湖南",
            "湖北",
            "河南",
            "安徽",
            "海南"});
            this.lstBox_All.Location = new System.Drawing.Point(6, 25);
            this.lstBox_All.Name = "lstBox_All";
            this.lstBox_All.Size = new System.Drawing.Size(152, 228);
            this.lstBox_All.TabIndex = 0;
            this.lstBox_All.DoubleClick += new System.EventHandler(this.lstBox_All_DoubleClick);
            // 
            // gBox_ComputeRule
            // 
            this.gBox_ComputeRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gBox_ComputeRule.Controls.Add(this.btn_Modify);
            this.gBox_ComputeRule.Controls.Add(this.btn_Complete);
            this.gBox_ComputeRule.Controls.Add(this.btn_AddRule);
            this.gBox_ComputeRule.Controls.Add(this.label10);
            this.gBox_ComputeRule.Controls.Add(this.tb_PriceFee);
            this.gBox_ComputeRule.Controls.Add(this.label11);
            this.gBox_ComputeRule.Controls.Add(this.label8);
            this.gBox_ComputeRule.Controls.Add(this.tb_WeightTo);
            this.gBox_ComputeRule.Controls.Add(this.label9);
            this.gBox_ComputeRule.Controls.Add(this.label5);
            this.gBox_ComputeRule.Controls.Add(this.tb_StepWeight);
            this.gBox_ComputeRule.Controls.Add(this.label7);
            this.gBox_ComputeRule.Controls.Add(this.label4);
            this.gBox_ComputeRule.Controls.Add(this.tb_WeightFrom);
            this.gBox_ComputeRule.Controls.Add(this.label3);
            this.gBox_ComputeRule.Controls.Add(this.cmb_ComputeType);
            this.gBox_ComputeRule.Controls.Add(this.label2);
            this.gBox_ComputeRule.Location = new System.Drawing.Point(517, 396);
            this.gBox_ComputeRule.Name = "gBox_ComputeRule";
            this.gBox_ComputeRule.Size = new System.Drawing.Size(425, 146);
            this.gBox_ComputeRule.TabIndex = 146;
            this.gBox_ComputeRule.TabStop = false;
            this.gBox_ComputeRule.Text = "第二步：运费计算";
            // 
            // btn_Modify
            // 
            this.btn_Modify.Location = new System.Drawing.Point(353, 24);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size(61, 23);
            this.btn_Modify.TabIndex = 16;
            this.btn_Modify.Text = "修  改";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btn_Complete
            // 
            this.btn_Complete.Location = new System.Drawing.Point(280, 24);
            this.btn_Complete.Name = "btn_Complete";
            this.btn_Complete.Size = new System.Drawing.Size(61, 23);
            this.btn_Complete.TabIndex = 15;
            this.btn_Complete.Text = "完  成";
            this.btn_Complete.UseVisualStyleBackColor = true;
            this.btn_Complete.Click += new System.EventHandler(this.btn_Complete_Click);
            // 
            // btn_AddRule
            // 
            this.btn_AddRule.Location = new System.Drawing.Point(203, 24);
            this.btn_AddRule.Name = "btn_AddRule";
            this.btn_AddRule.Size = new System.Drawing.Size(61, 23);
            this.btn_AddRule.TabIndex = 14;
            this.btn_AddRule.Text = "添  加";
            this.btn_AddRule.UseVisualStyleBackColor = true;
            this.btn_AddRule.Click += new System.EventHandler(this.btn_AddRule_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(371, 107);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "元";
            // 
            // tb_PriceFee
            // 
            this.tb_PriceFee.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PriceFee.Location = new System.Drawing.Point(281, 103);
            this.tb_PriceFee.Name = "tb_PriceFee";
            this.tb_PriceFee.Size = new System.Drawing.Size(84, 26);
            this.tb_PriceFee.TabIndex = 12;
            this.tb_PriceFee.Leave += new System.EventHandler(this.tb_PriceFee_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(227, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "价  格";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(164, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "KG";
            // 
            // tb_WeightTo
            // 
            this.tb_WeightTo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_WeightTo.Location = new System.Drawing.Point(74, 103);
            this.tb_WeightTo.Name = "tb_WeightTo";
            this.tb_WeightTo.Size = new System.Drawing.Size(84, 26);
            this.tb_WeightTo.TabIndex = 9;
            this.tb_WeightTo.Leave += new System.EventHandler(this.tb_WeightTo_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "截止重量";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(371, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "KG";
            // 
            // tb_StepWeight
            // 
            this.tb_StepWeight.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_StepWeight.Location = new System.Drawing.Point(281, 65);
            this.tb_StepWeight.Name = "tb_StepWeight";
            this.tb_StepWeight.Size = new System.Drawing.Size(84, 26);
            this.tb_StepWeight.TabIndex = 6;
            this.tb_StepWeight.Leave += new System.EventHandler(this.tb_StepWeight_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(222, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "递增重量";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "KG";
            // 
            // tb_WeightFrom
            // 
            this.tb_WeightFrom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_WeightFrom.Location = new System.Drawing.Point(74, 64);
            this.tb_WeightFrom.Name = "tb_WeightFrom";
            this.tb_WeightFrom.Size = new System.Drawing.Size(84, 26);
            this.tb_WeightFrom.TabIndex = 3;
            this.tb_WeightFrom.Leave += new System.EventHandler(this.tb_WeightFrom_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "起始重量";
            // 
            // cmb_ComputeType
            // 
            this.cmb_ComputeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ComputeType.FormattingEnabled = true;
            this.cmb_ComputeType.Items.AddRange(new object[] {
            "定价",
            "递增",
            "特殊"});
            this.cmb_ComputeType.Location = new System.Drawing.Point(74, 24);
            this.cmb_ComputeType.Name = "cmb_ComputeType";
            this.cmb_ComputeType.Size = new System.Drawing.Size(107, 20);
            this.cmb_ComputeType.TabIndex = 1;
            this.cmb_ComputeType.SelectedIndexChanged += new System.EventHandler(this.cmb_ComputeType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "计价方式";
            // 
            // columnViewSeqNo
            // 
            this.columnViewSeqNo.HeaderText = "序号";
            this.columnViewSeqNo.Name = "columnViewSeqNo";
            this.columnViewSeqNo.ReadOnly = true;
            this.columnViewSeqNo.Width = 70;
            // 
            // columnViewDestn
            // 
            this.columnViewDestn.HeaderText = "目的地";
            this.columnViewDestn.Name = "columnViewDestn";
            this.columnViewDestn.ReadOnly = true;
            // 
            // columnViewPriceRule
            // 
            this.columnViewPriceRule.HeaderText = "计价规则";
            this.columnViewPriceRule.Name = "columnViewPriceRule";
            this.columnViewPriceRule.ReadOnly = true;
            this.columnViewPriceRule.Width = 450;
            // 
            // columnViewStartDate
            // 
            this.columnViewStartDate.HeaderText = "启用日期";
            this.columnViewStartDate.Name = "columnViewStartDate";
            this.columnViewStartDate.ReadOnly = true;
            this.columnViewStartDate.Width = 200;
            // 
            // Frm_StepPriceTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(954, 544);
            this.Controls.Add(this.gBox_ComputeRule);
            this.Controls.Add(this.gBox_Destn);
            this.Controls.Add(this.tabCtl_StepPriceTable);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.tb_NewPriceTableName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_PriceTbale);
            this.Controls.Add(this.btn_New);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.btn_Save);
            this.Name = "Frm_StepPriceTable";
            this.Text = "自定义价格表";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_StepPriceTableView)).EndInit();
            this.tabCtl_StepPriceTable.ResumeLayout(false);
            this.tabPage_View.ResumeLayout(false);
            this.tabPage_Save.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_StepPriceTableSave)).EndInit();
            this.gBox_Destn.ResumeLayout(false);
            this.gBox_ComputeRule.ResumeLayout(false);
            this.gBox_ComputeRule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.TextBox tb_NewPriceTableName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_PriceTbale;
        private System.Windows.Forms.DataGridView dataGV_StepPriceTableView;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.TabControl tabCtl_StepPriceTable;
        private System.Windows.Forms.TabPage tabPage_View;
        private System.Windows.Forms.TabPage tabPage_Save;
        private System.Windows.Forms.DataGridView dataGV_StepPriceTableSave;
        private System.Windows.Forms.GroupBox gBox_Destn;
        private System.Windows.Forms.ListBox lstBox_Selected;
        private System.Windows.Forms.Button btn_UnSelected;
        private System.Windows.Forms.Button btn_Selected;
        private System.Windows.Forms.ListBox lstBox_All;
        private System.Windows.Forms.GroupBox gBox_ComputeRule;
        private System.Windows.Forms.ComboBox cmb_ComputeType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_PriceFee;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_WeightTo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_StepWeight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_WeightFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_AddRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnSeqNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDestn;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeightNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPriceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeightFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeightTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStepWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPriceFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnStartDate;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Button btn_Complete;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnViewSeqNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnViewDestn;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnViewPriceRule;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnViewStartDate;


    }
}
