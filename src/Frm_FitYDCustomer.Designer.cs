namespace PostAccountManagement
{
    partial class Frm_FitYDCustomer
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
            this.lb_Count = new System.Windows.Forms.Label();
            this.rtb_PostNo = new System.Windows.Forms.RichTextBox();
            this.btn_SetCustomer = new System.Windows.Forms.Button();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb_Salesman = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_Customer = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lb_Count
            // 
            this.lb_Count.Font = new System.Drawing.Font("宋体", 15.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Count.ForeColor = System.Drawing.Color.Red;
            this.lb_Count.Location = new System.Drawing.Point(67, 103);
            this.lb_Count.Name = "lb_Count";
            this.lb_Count.Size = new System.Drawing.Size(147, 44);
            this.lb_Count.TabIndex = 110;
            this.lb_Count.Text = "0";
            this.lb_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rtb_PostNo
            // 
            this.rtb_PostNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtb_PostNo.Location = new System.Drawing.Point(23, 150);
            this.rtb_PostNo.Name = "rtb_PostNo";
            this.rtb_PostNo.Size = new System.Drawing.Size(241, 200);
            this.rtb_PostNo.TabIndex = 109;
            this.rtb_PostNo.Text = "";
            this.rtb_PostNo.TextChanged += new System.EventHandler(this.rtb_PostNo_TextChanged);
            // 
            // btn_SetCustomer
            // 
            this.btn_SetCustomer.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_SetCustomer.Location = new System.Drawing.Point(32, 380);
            this.btn_SetCustomer.Name = "btn_SetCustomer";
            this.btn_SetCustomer.Size = new System.Drawing.Size(75, 39);
            this.btn_SetCustomer.TabIndex = 108;
            this.btn_SetCustomer.Text = "确 认";
            this.btn_SetCustomer.UseVisualStyleBackColor = true;
            this.btn_SetCustomer.Click += new System.EventHandler(this.btn_SetCustomer_Click);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Quit.Location = new System.Drawing.Point(176, 380);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 107;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(20, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 106;
            this.label2.Text = "业务员";
            // 
            // cmb_Salesman
            // 
            this.cmb_Salesman.DropDownHeight = 600;
            this.cmb_Salesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Salesman.Font = new System.Drawing.Font("宋体", 12F);
            this.cmb_Salesman.FormattingEnabled = true;
            this.cmb_Salesman.IntegralHeight = false;
            this.cmb_Salesman.Location = new System.Drawing.Point(86, 76);
            this.cmb_Salesman.Name = "cmb_Salesman";
            this.cmb_Salesman.Size = new System.Drawing.Size(165, 24);
            this.cmb_Salesman.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(20, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 104;
            this.label1.Text = "客  户";
            // 
            // cmb_Customer
            // 
            this.cmb_Customer.DropDownHeight = 600;
            this.cmb_Customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Customer.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Customer.FormattingEnabled = true;
            this.cmb_Customer.IntegralHeight = false;
            this.cmb_Customer.Location = new System.Drawing.Point(86, 24);
            this.cmb_Customer.Name = "cmb_Customer";
            this.cmb_Customer.Size = new System.Drawing.Size(165, 24);
            this.cmb_Customer.TabIndex = 103;
            this.cmb_Customer.SelectedValueChanged += new System.EventHandler(this.cmb_Customer_SelectedValueChanged);
            // 
            // Frm_FitYDCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(284, 442);
            this.Controls.Add(this.lb_Count);
            this.Controls.Add(this.rtb_PostNo);
            this.Controls.Add(this.btn_SetCustomer);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb_Salesman);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_Customer);
            this.Name = "Frm_FitYDCustomer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置韵达电子面单的客户";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_Count;
        private System.Windows.Forms.RichTextBox rtb_PostNo;
        private System.Windows.Forms.Button btn_SetCustomer;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmb_Salesman;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_Customer;
    }
}
