namespace PostAccountManagement
{
    partial class Frm_PostRegist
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_PostNoFrom = new System.Windows.Forms.TextBox();
            this.lb_PostNo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Salesman = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Customer = new System.Windows.Forms.ComboBox();
            this.tb_PostNoTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_PostCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Regist = new System.Windows.Forms.Button();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tb_PostNoFrom
            // 
            this.tb_PostNoFrom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostNoFrom.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tb_PostNoFrom.Location = new System.Drawing.Point(154, 38);
            this.tb_PostNoFrom.Name = "tb_PostNoFrom";
            this.tb_PostNoFrom.Size = new System.Drawing.Size(155, 26);
            this.tb_PostNoFrom.TabIndex = 92;
            this.tb_PostNoFrom.Leave += new System.EventHandler(this.tb_PostNoFrom_Leave);
            // 
            // lb_PostNo
            // 
            this.lb_PostNo.AutoSize = true;
            this.lb_PostNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_PostNo.Location = new System.Drawing.Point(70, 41);
            this.lb_PostNo.Name = "lb_PostNo";
            this.lb_PostNo.Size = new System.Drawing.Size(72, 16);
            this.lb_PostNo.TabIndex = 91;
            this.lb_PostNo.Text = "起始单号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(70, 251);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 90;
            this.label2.Text = "业务员";
            // 
            // cmb_Salesman
            // 
            this.cmb_Salesman.DropDownHeight = 600;
            this.cmb_Salesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Salesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Salesman.FormattingEnabled = true;
            this.cmb_Salesman.IntegralHeight = false;
            this.cmb_Salesman.Location = new System.Drawing.Point(154, 248);
            this.cmb_Salesman.Name = "cmb_Salesman";
            this.cmb_Salesman.Size = new System.Drawing.Size(155, 24);
            this.cmb_Salesman.TabIndex = 89;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(69, 200);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 88;
            this.label1.Text = "客  户";
            // 
            // cmb_Customer
            // 
            this.cmb_Customer.DropDownHeight = 600;
            this.cmb_Customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Customer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Customer.FormattingEnabled = true;
            this.cmb_Customer.IntegralHeight = false;
            this.cmb_Customer.Location = new System.Drawing.Point(154, 197);
            this.cmb_Customer.Name = "cmb_Customer";
            this.cmb_Customer.Size = new System.Drawing.Size(155, 24);
            this.cmb_Customer.TabIndex = 87;
            this.cmb_Customer.SelectedValueChanged += new System.EventHandler(this.cmb_Customer_SelectedValueChanged);
            // 
            // tb_PostNoTo
            // 
            this.tb_PostNoTo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostNoTo.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tb_PostNoTo.Location = new System.Drawing.Point(154, 91);
            this.tb_PostNoTo.Name = "tb_PostNoTo";
            this.tb_PostNoTo.Size = new System.Drawing.Size(155, 26);
            this.tb_PostNoTo.TabIndex = 94;
            this.tb_PostNoTo.Leave += new System.EventHandler(this.tb_PostNoTo_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(70, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 93;
            this.label3.Text = "截止单号";
            // 
            // tb_PostCount
            // 
            this.tb_PostCount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostCount.Location = new System.Drawing.Point(154, 146);
            this.tb_PostCount.Name = "tb_PostCount";
            this.tb_PostCount.ReadOnly = true;
            this.tb_PostCount.Size = new System.Drawing.Size(155, 26);
            this.tb_PostCount.TabIndex = 96;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(70, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 95;
            this.label4.Text = "面单数量";
            // 
            // btn_Regist
            // 
            this.btn_Regist.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Regist.Location = new System.Drawing.Point(73, 364);
            this.btn_Regist.Name = "btn_Regist";
            this.btn_Regist.Size = new System.Drawing.Size(75, 39);
            this.btn_Regist.TabIndex = 98;
            this.btn_Regist.Text = "登 记";
            this.btn_Regist.UseVisualStyleBackColor = true;
            this.btn_Regist.Click += new System.EventHandler(this.btn_Regist_Click);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Quit.Location = new System.Drawing.Point(234, 364);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 97;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Remarks.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.tb_Remarks.Location = new System.Drawing.Point(154, 298);
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.Size = new System.Drawing.Size(155, 26);
            this.tb_Remarks.TabIndex = 100;
            this.tb_Remarks.Leave += new System.EventHandler(this.tb_Remarks_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(70, 301);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 99;
            this.label5.Text = "备  注";
            // 
            // Frm_PostRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(391, 415);
            this.Controls.Add(this.tb_Remarks);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_Regist);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.tb_PostCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_PostNoTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_PostNoFrom);
            this.Controls.Add(this.lb_PostNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Salesman);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Customer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PostRegist";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "面单登记";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_PostNoFrom;
        private System.Windows.Forms.Label lb_PostNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Salesman;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Customer;
        private System.Windows.Forms.TextBox tb_PostNoTo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_PostCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Regist;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Label label5;
    }
}
