namespace PostAccountManagement
{
    partial class Frm_Main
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
            this.btn_DataInput = new System.Windows.Forms.Button();
            this.btn_Account = new System.Windows.Forms.Button();
            this.btn_TransferFeePrint = new System.Windows.Forms.Button();
            this.btn_Customer = new System.Windows.Forms.Button();
            this.btn_StepPriceTable = new System.Windows.Forms.Button();
            this.btn_AddDestination = new System.Windows.Forms.Button();
            this.btn_PostRegist = new System.Windows.Forms.Button();
            this.btn_Advertisement = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_DataInput
            // 
            this.btn_DataInput.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_DataInput.Location = new System.Drawing.Point(30, 25);
            this.btn_DataInput.Name = "btn_DataInput";
            this.btn_DataInput.Size = new System.Drawing.Size(160, 40);
            this.btn_DataInput.TabIndex = 0;
            this.btn_DataInput.Text = "发件信息录入";
            this.btn_DataInput.UseVisualStyleBackColor = true;
            this.btn_DataInput.Click += new System.EventHandler(this.btn_DataInput_Click);
            // 
            // btn_Account
            // 
            this.btn_Account.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Account.Location = new System.Drawing.Point(220, 25);
            this.btn_Account.Name = "btn_Account";
            this.btn_Account.Size = new System.Drawing.Size(160, 40);
            this.btn_Account.TabIndex = 1;
            this.btn_Account.Text = "账务统计";
            this.btn_Account.UseVisualStyleBackColor = true;
            this.btn_Account.Click += new System.EventHandler(this.btn_Account_Click);
            // 
            // btn_TransferFeePrint
            // 
            this.btn_TransferFeePrint.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_TransferFeePrint.Location = new System.Drawing.Point(30, 85);
            this.btn_TransferFeePrint.Name = "btn_TransferFeePrint";
            this.btn_TransferFeePrint.Size = new System.Drawing.Size(160, 40);
            this.btn_TransferFeePrint.TabIndex = 2;
            this.btn_TransferFeePrint.Text = "中转费打印";
            this.btn_TransferFeePrint.UseVisualStyleBackColor = true;
            this.btn_TransferFeePrint.Click += new System.EventHandler(this.btn_TransferFeePrint_Click);
            // 
            // btn_Customer
            // 
            this.btn_Customer.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Customer.Location = new System.Drawing.Point(220, 85);
            this.btn_Customer.Name = "btn_Customer";
            this.btn_Customer.Size = new System.Drawing.Size(160, 40);
            this.btn_Customer.TabIndex = 3;
            this.btn_Customer.Text = "客户管理";
            this.btn_Customer.UseVisualStyleBackColor = true;
            this.btn_Customer.Click += new System.EventHandler(this.btn_Customer_Click);
            // 
            // btn_StepPriceTable
            // 
            this.btn_StepPriceTable.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_StepPriceTable.Location = new System.Drawing.Point(30, 145);
            this.btn_StepPriceTable.Name = "btn_StepPriceTable";
            this.btn_StepPriceTable.Size = new System.Drawing.Size(160, 40);
            this.btn_StepPriceTable.TabIndex = 4;
            this.btn_StepPriceTable.Text = "自定义价格表";
            this.btn_StepPriceTable.UseVisualStyleBackColor = true;
            this.btn_StepPriceTable.Click += new System.EventHandler(this.btn_StepPriceTable_Click);
            // 
            // btn_AddDestination
            // 
            this.btn_AddDestination.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_AddDestination.Location = new System.Drawing.Point(220, 145);
            this.btn_AddDestination.Name = "btn_AddDestination";
            this.btn_AddDestination.Size = new System.Drawing.Size(160, 40);
            this.btn_AddDestination.TabIndex = 5;
            this.btn_AddDestination.Text = "新增目的地";
            this.btn_AddDestination.UseVisualStyleBackColor = true;
            this.btn_AddDestination.Click += new System.EventHandler(this.btn_AddDestination_Click);
            // 
            // btn_PostRegist
            // 
            this.btn_PostRegist.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_PostRegist.Location = new System.Drawing.Point(30, 205);
            this.btn_PostRegist.Name = "btn_PostRegist";
            this.btn_PostRegist.Size = new System.Drawing.Size(160, 40);
            this.btn_PostRegist.TabIndex = 6;
            this.btn_PostRegist.Text = "面单登记";
            this.btn_PostRegist.UseVisualStyleBackColor = true;
            this.btn_PostRegist.Click += new System.EventHandler(this.btn_PostRegist_Click);
            // 
            // btn_Advertisement
            // 
            this.btn_Advertisement.Font = new System.Drawing.Font("宋体", 12F);
            this.btn_Advertisement.Location = new System.Drawing.Point(220, 205);
            this.btn_Advertisement.Name = "btn_Advertisement";
            this.btn_Advertisement.Size = new System.Drawing.Size(160, 40);
            this.btn_Advertisement.TabIndex = 7;
            this.btn_Advertisement.Text = "淘宝精品推荐";
            this.btn_Advertisement.UseVisualStyleBackColor = true;
            this.btn_Advertisement.Click += new System.EventHandler(this.btn_Advertisement_Click);
            // 
            // Frm_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(410, 275);
            this.Controls.Add(this.btn_DataInput);
            this.Controls.Add(this.btn_Account);
            this.Controls.Add(this.btn_TransferFeePrint);
            this.Controls.Add(this.btn_Customer);
            this.Controls.Add(this.btn_StepPriceTable);
            this.Controls.Add(this.btn_AddDestination);
            this.Controls.Add(this.btn_PostRegist);
            this.Controls.Add(this.btn_Advertisement);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快递小管家";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_DataInput;
        private System.Windows.Forms.Button btn_Account;
        private System.Windows.Forms.Button btn_TransferFeePrint;
        private System.Windows.Forms.Button btn_Customer;
        private System.Windows.Forms.Button btn_StepPriceTable;
        private System.Windows.Forms.Button btn_AddDestination;
        private System.Windows.Forms.Button btn_PostRegist;
        private System.Windows.Forms.Button btn_Advertisement;
    }
}
