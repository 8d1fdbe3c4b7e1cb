/*
 * A dialog that collects waybill numbers typed one per line together with a customer and salesman,
 * and hands them back through public fields. Construction fills both drop-down lists for the
 * current user. Choosing a customer looks up that customer's salesman and selects it. Editing the
 * text box keeps a live line count. On confirm the lines are trimmed into lstPostNo, the
 * selections are copied, and a Yes answer sets DialogResult to OK for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    public partial class Frm_FitYDCustomer : Form
    {
        /// <summary>
        /// Assigned only in btn_SetCustomer_Click once both selections exist; they stay null until
        /// then.
        /// </summary>
        public string strCustomer;
        public string strSalesman;

        /// <summary>
        /// Rebuilt on every confirm click from the non-blank lines, trimmed; duplicates are kept.
        /// </summary>
        public List<string> lstPostNo = new List<string>();

        public Frm_FitYDCustomer()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it fills controls created there. Its
            // selection of the first customer fires cmb_Customer_SelectedValueChanged, which opens
            // a second connection.
            InitForm();
            this.Icon = PostAccountManagement.Properties.Resources.图标ico;
        }

        public void InitForm()
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);

                // 客户档
                cmb_Customer.Items.Clear();
                cmd.CommandText = "SELECT distinct(CustomerName) FROM tb_customertable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // Both queries share one DataSet; Fill puts each result into Tables[0].
                adapter.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_Customer.Items.Add(ds.Tables[0].Rows[i]["CustomerName"]);
                }

                // 业务员档
                cmb_Salesman.Items.Clear();
                // Clear drops the customer rows but keeps the table, so the second Fill lands in
                // Tables[0] again and the loop sees only salesman rows.
                ds.Clear();
                cmd.CommandText = @"SELECT distinct(SalesmanName) FROM tb_salesmantable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                adapter.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_Salesman.Items.Add(ds.Tables[0].Rows[i]["SalesmanName"]);
                }

                if (cmb_Salesman.Items.Count > 0)
                {
                    // The first salesman is the default, kept when the chosen customer has no
                    // salesman row.
                    cmb_Salesman.SelectedIndex = 0;
                }

                // 业务员档读入后再选客户，以带出该客户的业务员
                if (cmb_Customer.Items.Count > 0)
                {
                    cmb_Customer.SelectedIndex = 0;
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                // Errors are only shown, and the form still opens with whatever lists were filled
                // before the failure.
                MessageBox.Show("忽略警告：01001S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01001X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
                if (ds != null) ds.Dispose();
            }
        }

        private void cmb_Customer_SelectedValueChanged(object sender, EventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                cmd.CommandText = @"SELECT SalesmanName FROM tb_customertable WHERE USERID=?USERID AND CustomerName=?CustomerName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", cmb_Customer.SelectedItem.ToString());
                // ExecuteScalar gives the first column of the first matching row, or null when the
                // customer has no row. The query then runs a second time to fetch the value it
                // assigns.
                if (cmd.ExecuteScalar() != null)
                {
                    // The selection only takes effect when the returned name is an item already in
                    // cmb_Salesman.
                    cmb_Salesman.SelectedItem = cmd.ExecuteScalar();
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                MessageBox.Show("忽略警告：01003S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01003X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        private void btn_SetCustomer_Click(object sender, EventArgs e)
        {
            // Only fully empty text stops here; text made only of blank lines passes and leaves
            // lstPostNo empty.
            if (this.rtb_PostNo.Text == "")
            {
                MessageBox.Show("请填写运单号！", "提示");
                return;
            }

            this.lstPostNo.Clear();
            // Example: lines " A1 ", "", "B2" give ["A1", "B2"].
            for (int i = 0; i < this.rtb_PostNo.Lines.Length; i++)
            {
                if (this.rtb_PostNo.Lines[i].Trim() != "")
                {
                    this.lstPostNo.Add(this.rtb_PostNo.Lines[i].Trim());
                }
            }

            // lstPostNo is already filled at this point, even when the click is rejected.
            if (cmb_Customer.SelectedItem == null || cmb_Salesman.SelectedItem == null)
            {
                MessageBox.Show("请选择客户及业务员！", "提示");
                return;
            }
            strCustomer = cmb_Customer.SelectedItem.ToString();
            strSalesman = cmb_Salesman.SelectedItem.ToString();

            if (MessageBox.Show("确定设置客户：" + this.strCustomer + " 么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Answering No leaves the form open with the fields already set.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btn_Quit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Closing this way never sets DialogResult to OK, so the caller does not see a
                // confirmation.
                this.Close();
            }
        }

        private void rtb_PostNo_TextChanged(object sender, EventArgs e)
        {
            if (this.rtb_PostNo.Lines.Length > 0)
            {

                // Text ending in a newline yields a trailing empty line, which is not counted:
                // "A\nB\n" has 3 lines and shows 2. Blank lines in the middle are counted, unlike
                // in lstPostNo.
                if (this.rtb_PostNo.Lines[this.rtb_PostNo.Lines.Length - 1] == "")
                {
                    lb_Count.Text = System.Convert.ToString(this.rtb_PostNo.Lines.Length - 1);
                }
                else
                {
                    lb_Count.Text = this.rtb_PostNo.Lines.Length.ToString();
                }
            }
            else
            {
                lb_Count.Text = "0";
            }
        }
    }
}
