/*
 * Checks the typed user ID and password against TB_USER. On a match it copies that row into
 * Cls_Common's static fields, loads the user's active transfer-fee rows and a destination-to-SeqNo
 * map, and computes the next login number, then returns DialogResult.OK. A failure after the user
 * row is read leaves some Cls_Common fields already set, but DialogResult stays unset.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    //登录画面：核对用户名及密码，成功后取得本次登录的用户信息
    public partial class Frm_Login : Form
    {
        public Frm_Login()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.图标ico;
        }

        private void btn_Login_Click(object sender, EventArgs e)
        {
            DataSet dset = new DataSet();
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                cmd.CommandText = "SELECT * FROM TB_USER WHERE USERID=?USERID AND Password=?Password";
                cmd.Parameters.Add("?USERID", tb_UserID.Text.Trim());
                // The ID is trimmed but the password is sent as typed, so surrounding spaces
                // count.
                cmd.Parameters.Add("?Password", tb_Password.Text);
                adapter.Fill(dset);
                if (dset.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("用户名或密码不正确，请重新输入！", "提示");
                    // Returning inside try still runs finally, which closes the connection and
                    // disposes dset.
                    return;
                }
                DataRow row = dset.Tables[0].Rows[0];
                Cls_Common.strUserID = row["USERID"].ToString();
                Cls_Common.strUserName = row["UserName"].ToString();
                // A NULL in any numeric column makes Convert throw, which lands in the general
                // catch.
                Cls_Common.nAuthority = Convert.ToInt32(row["Authority"]);
                Cls_Common.strExpressCompany = row["ExpressCompany"].ToString();
                Cls_Common.strZoneName = row["ZoneName"].ToString();
                Cls_Common.strUserType = row["UserType"].ToString();
                Cls_Common.nComputeTransferFee = Convert.ToInt32(row["ComputeTransferFee"]);
                Cls_Common.nPostTop = Convert.ToInt32(row["PostTop"]);
                Cls_Common.dmlInvoicePercent = Convert.ToDecimal(row["InvoicePercent"]);
                Cls_Common.dmlPostPrice = Convert.ToDecimal(row["PostPrice"]);

                //使用中的中转费表及目的地的序号
                Cls_Common.dsetTransferFee = new DataSet();
                // A separate DataSet is used so it outlives the local dset disposed in finally.
                // The command is reused, keeping ?USERID.
                cmd.CommandText = "SELECT * FROM TB_TransferFeeTable WHERE USERID=?USERID AND IsUsing='1' ORDER BY SeqNo ASC";
                adapter.Fill(Cls_Common.dsetTransferFee);
                // Clearing first drops destinations from an earlier login. Because the indexer
                // overwrites, a destination listed twice keeps the later, larger SeqNo.
                Cls_Common.dicDestnSeqNo.Clear();
                foreach (DataRow rowFee in Cls_Common.dsetTransferFee.Tables[0].Rows)
                {
                    Cls_Common.dicDestnSeqNo[rowFee["Destination"].ToString()] = Convert.ToInt32(rowFee["SeqNo"]);
                }

                //本次登录的序号
                cmd.CommandText = "SELECT IFNULL(MAX(LogInNo),0)+1 FROM TB_OperatingLog WHERE USERID=?USERID";
                // With no log rows this gives 1. With a highest LogInNo of 7 it gives 8.
                Cls_Common.nLogSeqNo = Convert.ToInt32(cmd.ExecuteScalar());
                this.DialogResult = DialogResult.OK;
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("忽略警告：00001S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：00001X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
                if (dset != null) dset.Dispose();
            }
        }

        private void btn_Quit_Click(object sender, EventArgs e)
        {
            // Closing without setting DialogResult leaves it as Cancel, which signals that no
            // login took place.
            this.Close();
        }
    }
}
