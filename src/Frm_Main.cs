/*
 * Main menu shown after a successful login. The constructor puts the signed-in user name from
 * Cls_Common.strUserName into the title. Each button handler builds a new child form and opens it
 * with ShowDialog, so the menu stays blocked until that form closes. Nothing is kept between
 * clicks, so a window opened again always starts from a fresh instance and its constructor.
 */
using System;
using System.Windows.Forms;

namespace PostAccountManagement
{
    //主画面：每个按钮以模态方式打开一个画面
    public partial class Frm_Main : Form
    {
        public Frm_Main()
        {
            InitializeComponent();
            // Each read of this resource property builds a new Icon from the assembly stream.
            this.Icon = Properties.Resources.图标ico;
            this.Text = "快递小管家 - " + Cls_Common.strUserName;
        }

        private void btn_DataInput_Click(object sender, EventArgs e)
        {
            new Frm_DataInput().ShowDialog();
        }

        private void btn_Account_Click(object sender, EventArgs e)
        {
            new Frm_Account().ShowDialog();
        }

        private void btn_TransferFeePrint_Click(object sender, EventArgs e)
        {
            new Frm_TransferFeePrint().ShowDialog();
        }

        private void btn_Customer_Click(object sender, EventArgs e)
        {
            new Frm_Customer().ShowDialog();
        }

        private void btn_StepPriceTable_Click(object sender, EventArgs e)
        {
            new Frm_StepPriceTable().ShowDialog();
        }

        private void btn_AddDestination_Click(object sender, EventArgs e)
        {
            new Frm_AddDestination().ShowDialog();
        }

        private void btn_PostRegist_Click(object sender, EventArgs e)
        {
            new Frm_PostRegist().ShowDialog();
        }

        private void btn_Advertisement_Click(object sender, EventArgs e)
        {
            new Frm_Advertisement().ShowDialog();
        }
    }
}
