/*
 * Fills two drop-down lists from the logged-in user's salesman and customer tables, then keeps
 * them linked. Selecting a customer runs a lookup that selects that customer's salesman. OK
 * requires both selections and copies them, with the trimmed remarks, into the public fields
 * before returning DialogResult.OK. Cancel leaves those fields unset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    //自动计算运费前设定客户、业务员及备注
    public partial class Frm_AutoProcess : Form
    {
        public string strCustomer;
        public string strSalesman;
        public string strRemarks;

        public Frm_AutoProcess()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it adds items to the combo boxes
            // and relies on the SelectedValueChanged handler already being wired.
            InitForm();
            this.Icon = Properties.Resources.图标ico;
        }

        //客户档及业务员档
        public void InitForm()
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                // The adapter wraps this same command, so the ?USERID parameter added next serves
                // both queries below.
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // Salesmen are loaded before customers so the customer handler, which is fired by
                // the selection at the end, can match its result against existing items.
                cmd.CommandText = "SELECT distinct(SalesmanName) FROM tb_salesmantable WHERE USERID=?USERID ORDER BY SeqNo";
                adapter.Fill(ds);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    cmb_Salesman.Items.Add(row["SalesmanName"]);
                }
                // Clear removes the salesman rows but keeps the table, so the next Fill lands in
                // Tables[0] again and only the new customer rows are read.
                ds.Clear();
                cmd.CommandText = "SELECT distinct(CustomerName) FROM tb_customertable WHERE USERID=?USERID ORDER BY SeqNo";
                adapter.Fill(ds);
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    cmb_Customer.Items.Add(row["CustomerName"]);
                }
                //选择客户时同时选择其业务员
                if (cmb_Customer.Items.Count > 0)
                {
                    // Setting the index raises SelectedValueChanged, which selects the first
                    // customer's salesman. With no customers, nothing is selected and OK will
                    // refuse.
                    cmb_Customer.SelectedIndex = 0;
                }
            }
            catch (MySqlException ex)
            {
                // Errors are shown, not rethrown, so the form still opens with whatever items were
                // loaded before the failure.
                MessageBox.Show("忽略警告：01101S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01101X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
                if (ds != null) ds.Dispose();
            }
        }

        /// <summary>
        /// Each selection change opens its own connection and reads one value. ExecuteScalar yields
        /// null when the customer has no row.
        /// </summary>
        private void cmb_Customer_SelectedValueChanged(object sender, EventArgs e)
        {
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT SalesmanName FROM tb_customertable WHERE USERID=?USERID AND CustomerName=?CustomerName";
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", cmb_Customer.SelectedItem.ToString());
                object objSalesman = cmd.ExecuteScalar();
                if (objSalesman != null)
                {
                    // The selection changes only if the value equals an item already in the
                    // salesman list. Otherwise the previous choice stays.
                    cmb_Salesman.SelectedItem = objSalesman;
                }
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("忽略警告：01102S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01102X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The salesman can still be empty when no customer existed or the lookup matched
            // nothing.
            if (cmb_Customer.SelectedItem == null || cmb_Salesman.SelectedItem == null)
            {
                MessageBox.Show("请选择客户及业务员！", "提示");
                return;
            }
            strCustomer = cmb_Customer.SelectedItem.ToString();
            strSalesman = cmb_Salesman.SelectedItem.ToString();
            strRemarks = tb_Remarks.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog without setting DialogResult gives Cancel, so callers must
            // not read the fields.
            this.Close();
        }
    }
}
