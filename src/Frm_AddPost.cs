/*
 * Collects one shipment record. OK validates the waybill number against Cls_Common.strPostRegex
 * and the weight against a plain-decimal pattern, then copies the trimmed values and picker time
 * into the public fields and sets DialogResult to OK for the caller to read; on bad input it shows
 * a message and the dialog stays open.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PostAccountManagement
{
    //添加1个发件信息：单号、重量及发件时间
    public partial class Frm_AddPost : Form
    {
        public string strPostNo;
        public decimal dmlWeight;
        public DateTime dTime;

        public Frm_AddPost()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.图标ico;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!Regex.IsMatch(tb_PostNo.Text.Trim(), Cls_Common.strPostRegex))
            {
                MessageBox.Show("运单号输入不正确，请重新输入！", "提示");
                return;
            }
            // Accepts, for example, "12" or "3.50", but rejects "3.505", ".5" and signs.
            if (!Regex.IsMatch(tb_Weight.Text.Trim(), "^\\d+(\\.\\d{1,2})?$"))
            {
                MessageBox.Show("重量输入不正确，只能输入数字和小数点!", "提示");
                return;
            }
            strPostNo = tb_PostNo.Text.Trim();
            dmlWeight = Convert.ToDecimal(tb_Weight.Text.Trim());
            dTime = dateTP_LoadTime.Value;
            // The public fields are filled only on this path, just before the modal dialog closes.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
