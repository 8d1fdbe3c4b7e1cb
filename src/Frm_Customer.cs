/*
 * Lists, adds, changes and deletes customer records in tb_customertable, with every query limited
 * to the user ID held in Cls_Common. The constructor fills the price table, salesman and dividend
 * rule pickers from the database, and picking a dividend rule name reloads the editions for that
 * rule. Clicking a grid row copies its values into the inputs and stores its index in nRowModify.
 * Modify and Delete use that index to take the customer name for their WHERE clause. After each
 * successful write the text boxes are cleared and the query is run again, which refreshes the
 * grid. Each database step opens its own connection and shows any exception in a message box
 * instead of passing it on.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
	public class Frm_Customer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Index of the grid row picked by the last cell click, or -1 before any click. Neither
        /// clearText nor a new query resets it, so Modify and Delete check it against the grid's
        /// current row count before they use it.
        /// </summary>
        int nRowModify = -1; //要修改的行号

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tb_CustomerName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmb_PriceTable;
        private System.Windows.Forms.DataGridView dataGV_Customer;
        private System.Windows.Forms.Button btn_New;
        private System.Windows.Forms.Button btn_Query;
        private System.Windows.Forms.Button btn_Quit;
        private System.Windows.Forms.Button btn_Modify;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_DividendsEdition;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmb_DividendsName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_Salesman;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmb_NeedInvoice;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.TextBox tb_ZhiKeNameYTO;
        private System.Windows.Forms.Label lb_YTOZhiKeName;

        /// <summary>
        /// InitializeComponent has to run first because InitForm fills combo boxes that it creates.
        /// Setting the dividend name selection in InitForm also relies on that combo's
        /// SelectedIndexChanged handler already being wired.
        /// </summary>
        public Frm_Customer()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
            InitForm();
		}

        /// <summary>
        /// Loads the three database-backed pickers and sets their defaults. It also shows or hides
        /// the extra name field according to the express company. A failure partway through leaves
        /// the pickers filled up to that point and the form stays usable.
        /// </summary>
        public void InitForm() //显示默认价格表
        {
            DataSet ds = new DataSet();
            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                //建立load和close的连接
                cn.Open();
				// 建立Command对象
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                // One DataSet and adapter serve all three queries. Each Clear removes the previous
                // rows, so Tables[0] holds only the most recent query's rows when the loop reads
                // them.
                ds.Clear();

                cmd.CommandText = "SELECT distinct(PriceTableName) FROM TB_PricePdrRelation WHERE USERID=?USERID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                da.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_PriceTable.Items.Add(ds.Tables[0].Rows[i]["PriceTableName"]);
                }
                if (cmb_PriceTable.Items.Count > 0)
                {
                    // The fixed name becomes the selection only if the query returned it. If it is
                    // not among the loaded items, no price table is selected.
                    cmb_PriceTable.SelectedItem = "标准价格表";
                }

                ds.Clear();

                cmd.CommandText = "SELECT distinct(SalesmanName) FROM TB_SALESMANTABLE WHERE USERID=?USERID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                da.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_Salesman.Items.Add(ds.Tables[0].Rows[i]["SalesmanName"]);
                }
                if (cmb_Salesman.Items.Count > 0)
                {
                    cmb_Salesman.SelectedIndex = 0;
                }

                ds.Clear();

                cmd.CommandText = "SELECT distinct(DividendsRulesName) FROM tb_dividendsrulestable WHERE USERID=?USERID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                da.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_DividendsName.Items.Add(ds.Tables[0].Rows[i]["DividendsRulesName"]);
                }
                if (cmb_DividendsName.Items.Count > 0)
                {
                    // Setting index 0 raises cmb_DividendsName_SelectedIndexChanged, which loads
                    // the editions for the first rule name. No explicit call is needed for that.
                    cmb_DividendsName.SelectedIndex = 0;
                }

                // Index 0 is "否", the first of the two items added in InitializeComponent.
                cmb_NeedInvoice.SelectedIndex = 0; //默认不开发票

                //表格中客户名称是针对圆通和中通的
                if (Cls_Common.strExpressCompany == "圆通" || Cls_Common.strExpressCompany == "中通")
                {
                    // The name-in-sheet field is shown only for these two express company values.
                    // btn_Query_Click hides or shows grid column 5 by the same test, so the two
                    // checks need to stay in step.
                    tb_ZhiKeNameYTO.Visible = true;
                    lb_YTOZhiKeName.Visible = true;
                }
                else
                {
                    tb_ZhiKeNameYTO.Visible = false;
                    lb_YTOZhiKeName.Visible = false;
                }

            }
            catch (MySqlException se)
            {
                // The code suffix S marks a MySqlException and X marks any other exception. The
                // same pattern recurs in each handler with its own number.
                MessageBox.Show("忽略警告：10001S\n" + se.ToString(), "提示" );
            }
            catch (Exception err)
            {
                MessageBox.Show("忽略警告：10001X\n" + err.ToString(), "提示" );
            }
            finally
            {
                // The connection is closed here whether the queries succeed or throw, so each call
                // leaves no connection open.
                if (cn != null)
                {
                    cn.Close();
                }
                if (ds != null)
                {
                    ds.Dispose();
                }
            }
        }

        //查询按钮事件
        private void btn_Query_Click(object sender, System.EventArgs e)
        {

            DataSet ds = new DataSet();
            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);
            //保存客户数量
            try
            {
                //建立load和close的连接
                cn.Open();
                // 建立Command对象
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                // The Chinese aliases become the grid's column names. CellClick, Modify and Delete
                // read cells by these exact names, so changing an alias here breaks those lookups.
                cmd.CommandText = "SELECT CustomerName AS 客户名称,PriceTableName AS 价格表名称,"
                    + "DividendsRulesName AS 提成名称,DividendsRulesEdition AS 提成版本,SalesmanName AS 业务员名称,ZhiKeNameYTO AS 表格中客户名称,"
                    + "InvoiceNeed AS 开发票,StartDate AS 启用日期,ContactMan1 AS 联系人1,"
                    + "ContactMan2 AS 联系人2 FROM tb_customertable WHERE USERID=?USERID ";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // An empty or all-space name box lists every customer of the user. Any other text
                // restricts the list to an exact match on the trimmed name.
                if (tb_CustomerName.Text.Trim().Length != 0)
                {
                    cmd.CommandText += " AND CustomerName=?CustomerName";
                    cmd.Parameters.Add("?CustomerName", tb_CustomerName.Text.Trim());
                }

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                da.Fill(ds);

                dataGV_Customer.DataSource = ds.Tables[0];

                if (Cls_Common.strExpressCompany == "圆通" || Cls_Common.strExpressCompany == "中通")
                {
                    // Column 5 is the sixth selected column, aliased 表格中客户名称. Reordering the
                    // SELECT list would change which column this hides.
                    dataGV_Customer.Columns[5].Visible = true;
                }
                else
                {
                    dataGV_Customer.Columns[5].Visible = false;
                }

            }
            catch (MySqlException se)
            {
                MessageBox.Show("忽略警告：10002S\n" + se.ToString(), "提示" );
            }
            catch (Exception err)
            {
                MessageBox.Show("忽略警告：10002X\n" + err.ToString(), "提示" );
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
                if (ds != null)
                {
                    ds.Dispose();
                }

            }
        }

        //新建按钮事件
        private void btn_New_Click(object sender, System.EventArgs e)
        {
            // Stays 0 until the max query below sets it.
            int nSeqNo = 0;
            // A name is required.
            if (tb_CustomerName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入客户名称！", "提示");
                return;
            }

            // The duplicate check, the max lookup and the insert all share this one connection and
            // command. Parameters are cleared before each statement.
            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                //建立load和close的连接
                cn.Open();
                // 建立Command对象
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                //是否已经存在该客户名称
                cmd.CommandText = "SELECT CustomerName FROM tb_customertable WHERE USERID=?USERID"
                    + " AND CustomerName=?CustomerName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", tb_CustomerName.Text.Trim());
                // ExecuteScalar gives null when no row matches. A non-null result therefore means
                // this user already has a customer with the trimmed name, and the insert is
                // skipped.
                if (cmd.ExecuteScalar() != null)
                {
                    MessageBox.Show("已经存在该客户名称，请重新输入！", "提示");
                    return;
                }
                
                //检索客户的最大序号
                cmd.CommandText = "SELECT IFNULL(MAX(SeqNo),0) FROM tb_customertable WHERE USERID=?USERID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The new SeqNo is one more than the user's highest one, so it stays unique after
                // a delete. For example, a highest SeqNo of 4 gives SeqNo 5.
                nSeqNo = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
               
                // Twelve columns are written. The two contact columns receive fixed text, since
                // the form has no inputs for them.
                cmd.CommandText = "INSERT INTO tb_customertable(UserID,CustomerName,SeqNo,"
                    + "ContactMan1,ContactMan2,PriceTableName,"
                    + "DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed,StartDate,ZhiKeNameYTO) "
                    + "VALUES(?UserID,?CustomerName,"
                    + "?SeqNo,?ContactMan1,?ContactMan2,?PriceTableName,?DividendsRulesName,"
                    + "?DividendsRulesEdition,?SalesmanName,?InvoiceNeed,?StartDate,?ZhiKeNameYTO)";
                

                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", tb_CustomerName.Text.Trim());
                cmd.Parameters.Add("?SeqNo", nSeqNo.ToString());
                cmd.Parameters.Add("?ContactMan1", "111");
                cmd.Parameters.Add("?ContactMan2", "222");
                // Each combo must have a selection at this point. A null SelectedItem throws at
                // the ToString call, before the insert runs, and the error is reported under code
                // 10003X.
                cmd.Parameters.Add("?PriceTableName", cmb_PriceTable.SelectedItem.ToString());
                cmd.Parameters.Add("?DividendsRulesName", cmb_DividendsName.SelectedItem.ToString());
                cmd.Parameters.Add("?DividendsRulesEdition", cmb_DividendsEdition.SelectedItem.ToString());
                cmd.Parameters.Add("?SalesmanName", cmb_Salesman.SelectedItem.ToString());
                cmd.Parameters.Add("?InvoiceNeed", cmb_NeedInvoice.SelectedItem.ToString());
                // StartDate is the local time of the insert. Modify does not change it later.
                cmd.Parameters.Add("?StartDate", DateTime.Now);
                cmd.Parameters.Add("?ZhiKeNameYTO", tb_ZhiKeNameYTO.Text.Trim() );

                cmd.ExecuteNonQuery();

                MessageBox.Show("新增成功！", "提示");
                // clearText empties the name box first, so the query that follows lists all of the
                // user's customers, including the new one.
                clearText();
                btn_Query_Click(sender, e);
            }
            catch (MySqlException se)
            {
                MessageBox.Show("忽略警告：10003S\n" + se.ToString(), "提示" );
            }
            catch (Exception err)
            {
                MessageBox.Show("忽略警告：10003X\n" + err.ToString(), "提示" );
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
            }

        }

        //修改按钮事件
        private void btn_Modify_Click(object sender, System.EventArgs e)
        {
            // The box must hold text, even though the UPDATE below matches on the grid row's name
            // rather than on the box.
            if (tb_CustomerName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择客户名称！", "提示");
                return;
            }
            // This rejects the -1 start value and any stale index that lies past the end of a grid
            // reloaded with fewer rows.
            if (nRowModify < 0 || nRowModify >= dataGV_Customer.Rows.Count)
            {
                MessageBox.Show("请选择要修改的客户！", "提示");
                return;
            }

            string strMsg = "确定要修改客户：" + dataGV_Customer.Rows[nRowModify].Cells["客户名称"].Value.ToString() + " 的信息吗？";
            if (MessageBox.Show(strMsg, "提示",
                System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {

                MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

                try
                {
                    //建立load和close的连接
                    cn.Open();
                    // 建立Command对象
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cn;
                    // Rows are matched by user ID plus the name of the picked grid row, the customer
                    // the confirmation names. Only the listed fields change; SeqNo and StartDate are
                    // kept.
                    cmd.CommandText = "UPDATE tb_customertable SET PriceTableName =?PriceTableName,DividendsRulesName=?DividendsRulesName,DividendsRulesEdition=?DividendsRulesEdition,"
                                        + "SalesmanName=?SalesmanName,InvoiceNeed=?InvoiceNeed,ZhiKeNameYTO=?ZhiKeNameYTO "
                                        + "WHERE USERID=?USERID AND CustomerName =?CustomerName";

                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    cmd.Parameters.Add("?PriceTableName", cmb_PriceTable.SelectedItem.ToString());
                    cmd.Parameters.Add("?DividendsRulesName", cmb_DividendsName.SelectedItem.ToString());
                    cmd.Parameters.Add("?DividendsRulesEdition", cmb_DividendsEdition.SelectedItem.ToString());
                    cmd.Parameters.Add("?SalesmanName", cmb_Salesman.SelectedItem.ToString());
                    cmd.Parameters.Add("?InvoiceNeed", cmb_NeedInvoice.SelectedItem.ToString());
                    cmd.Parameters.Add("?ZhiKeNameYTO", tb_ZhiKeNameYTO.Text.Trim() );
                    // The name comes from the picked grid row, so text typed into the name box
                    // does not change which customer is updated.
                    cmd.Parameters.Add("?CustomerName", dataGV_Customer.Rows[nRowModify].Cells["客户名称"].Value.ToString());
                    // ExecuteScalar runs the UPDATE and its return value is ignored. The success
                    // message that follows does not depend on how many rows matched.
                    cmd.ExecuteScalar();

                    MessageBox.Show("修改成功！", "提示");
                    clearText();
                    btn_Query_Click(sender, e);
                }
                catch (MySqlException se)
                {
                    MessageBox.Show("忽略警告：10004S\n" + se.ToString(), "提示" );
                }
                catch (Exception err)
                {
                    MessageBox.Show("忽略警告：10004X\n" + err.ToString(), "提示" );
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
            }

        }

        //退出按钮事件
        private void btn_Quit_Click(object sender, System.EventArgs e)
        {
            // The form closes only after the user answers Yes.
            if (MessageBox.Show("确定退出该画面么？", "提示",
                System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                Close();
            }
        }

        //根据提成名称，查询提成版本
        private void cmb_DividendsName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The old editions are cleared before the lookup, so editions from a previously chosen
            // rule never remain in the list.
            cmb_DividendsEdition.Items.Clear();
            DataSet ds = new DataSet();
            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                //建立load和close的连接
                cn.Open();
                // 建立Command对象
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                cmd.CommandText = "SELECT distinct(DividendsRulesEdition) FROM tb_dividendsrulestable "
                    + " WHERE USERID=?USERID AND DividendsRulesName=?DividendsRulesName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The editions query is filtered by the rule name now selected.
                cmd.Parameters.Add("?DividendsRulesName", cmb_DividendsName.SelectedItem.ToString());
                da.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_DividendsEdition.Items.Add(ds.Tables[0].Rows[i]["DividendsRulesEdition"]);
                }
                // When the chosen rule has no editions, index 0 does not exist and this throws.
                // The handler then shows code 10005X and leaves the edition list empty.
                cmb_DividendsEdition.SelectedIndex = 0;

            }
            catch (MySqlException se)
            {
                MessageBox.Show("忽略警告：10005S\n" + se.ToString(), "提示" );
            }
            catch (Exception err)
            {
                MessageBox.Show("忽略警告：10005X\n" + err.ToString(), "提示" );
            }
            finally
            {
                if (cn != null)
                {
                    cn.Close();
                }
                if (ds != null)
                {
                    ds.Dispose();
                }

            }
        }

        //表格重绘事件
        private void dataGV_Customer_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            //在DataGridView的RowPostPaint事件中，
            //索引号加1，然后在面板上value
            Cls_Common.SetDataGridView(sender, e, dataGV_Customer);
        }

        //鼠标单击表格中的某一项时的事件
        private void dataGV_Customer_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The grid is read-only with full-row selection and no multi-select, so the scan finds
            // at most one selected row. If no row is selected, nRowModify keeps its earlier value.
            for (int i = 0; i < dataGV_Customer.Rows.Count; i++)
            {
                if (dataGV_Customer.Rows[i].Selected == true)
                {
                    nRowModify = i;
                    break;
                }
            }
            // This guards the cell reads below when no row has ever been picked, for example while
            // nRowModify is still -1.
            if (nRowModify < 0 || nRowModify >= dataGV_Customer.Rows.Count)
            {
                return;
            }

            tb_CustomerName.Text = dataGV_Customer.Rows[nRowModify].Cells["客户名称"].Value.ToString();
            cmb_Salesman.SelectedItem = dataGV_Customer.Rows[nRowModify].Cells["业务员名称"].Value.ToString();
            cmb_PriceTable.SelectedItem = dataGV_Customer.Rows[nRowModify].Cells["价格表名称"].Value.ToString();
            // Setting the rule name fires the SelectedIndexChanged handler, which reloads the
            // editions and selects the first one. That is why the edition is set on the next line
            // and not before this one.
            cmb_DividendsName.SelectedItem = dataGV_Customer.Rows[nRowModify].Cells["提成名称"].Value.ToString();
            // A grid value that is not in the reloaded edition list leaves the first edition
            // selected.
            cmb_DividendsEdition.SelectedItem = dataGV_Customer.Rows[nRowModify].Cells["提成版本"].Value.ToString();
            // The stored value must equal "否" or "是" to change the selection. Any other text
            // leaves the invoice choice as it was.
            cmb_NeedInvoice.SelectedItem = dataGV_Customer.Rows[nRowModify].Cells["开发票"].Value.ToString();
            tb_ZhiKeNameYTO.Text = dataGV_Customer.Rows[nRowModify].Cells["表格中客户名称"].Value.ToString();
        }

        //删除按钮事件
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            // Deletion keys on the name of the picked grid row, as the confirmation shows it, limited
            // to the current user.
            if (tb_CustomerName.Text.Trim().Length == 0)
            {
                // A non-empty name box is required, although the row to delete comes from
                // nRowModify.
                MessageBox.Show("请选择客户名称！", "提示");
                return;
            }
            if (nRowModify < 0 || nRowModify >= dataGV_Customer.Rows.Count)
            {
                MessageBox.Show("请选择要删除的客户！", "提示");
                return;
            }

            string strMsg = "确定要删除客户：" + dataGV_Customer.Rows[nRowModify].Cells["客户名称"].Value.ToString() + " 的信息吗？";
            if (MessageBox.Show(strMsg, "提示",
                System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {

                MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

                try
                {
                    //建立load和close的连接
                    cn.Open();
                    // 建立Command对象
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = cn;

                    cmd.CommandText = "DELETE FROM tb_customertable WHERE USERID=?USERID AND CustomerName =?CustomerName";

                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    // All of this user's rows with that exact customer name are removed by the one
                    // statement.
                    cmd.Parameters.Add("?CustomerName", dataGV_Customer.Rows[nRowModify].Cells["客户名称"].Value.ToString());
                    cmd.ExecuteScalar();

                    MessageBox.Show("删除成功！", "提示");
                    // After a delete the grid is refilled with the user's full list. nRowModify
                    // still points at the old index until the next cell click.
                    clearText();
                    btn_Query_Click(sender, e);
                }
                catch (MySqlException se)
                {
                    MessageBox.Show("忽略警告：10006S\n" + se.ToString(), "提示" );
                }
                catch (Exception err)
                {
                    MessageBox.Show("忽略警告：10006X\n" + err.ToString(), "提示" );
                }
                finally
                {
                    if (cn != null)
                    {
                        cn.Close();
                    }
                }
            }
        }

        //清空文本框
        private void clearText()
        {
            // Only the two text boxes are emptied. The combo selections and nRowModify keep their
            // values.
            tb_CustomerName.Text = "";
            tb_ZhiKeNameYTO.Text = "";
        }

        private void tb_CustomerName_Leave(object sender, EventArgs e)
        {
            // The trimmed text is passed through Cls_Common.QuanJiaoToBanJiao with an empty second
            // argument and written back. The duplicate check and the query then compare against
            // that converted value.
            tb_CustomerName.Text = Cls_Common.QuanJiaoToBanJiao(tb_CustomerName.Text.Trim(), "");
        }

        private void tb_ZhiKeNameYTO_Leave(object sender, EventArgs e)
        {
            // This applies the same conversion as the customer name box to the name-in-sheet field
            // before it is saved.
            tb_ZhiKeNameYTO.Text = Cls_Common.QuanJiaoToBanJiao(tb_ZhiKeNameYTO.Text.Trim(), "");
        }

        /// <summary>
        /// Releases the designer components when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the click, leave, paint and selection
        /// handlers. The read-only grid allows no new rows and uses single full-row selection, so
        /// Rows.Count equals the number of loaded customers, and the CellClick scan depends on
        /// that. The invoice combo's item order is fixed here, and InitForm's default of index 0
        /// depends on it.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tb_CustomerName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmb_PriceTable = new System.Windows.Forms.ComboBox();
            this.dataGV_Customer = new System.Windows.Forms.DataGridView();
            this.btn_New = new System.Windows.Forms.Button();
            this.btn_Query = new System.Windows.Forms.Button();
            this.btn_Quit = new System.Windows.Forms.Button();
            this.btn_Modify = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_DividendsEdition = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmb_DividendsName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_Salesman = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmb_NeedInvoice = new System.Windows.Forms.ComboBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.tb_ZhiKeNameYTO = new System.Windows.Forms.TextBox();
            this.lb_YTOZhiKeName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Customer)).BeginInit();
            this.SuspendLayout();
            // 
            // tb_CustomerName
            // 
            this.tb_CustomerName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CustomerName.Location = new System.Drawing.Point(101, 33);
            this.tb_CustomerName.Name = "tb_CustomerName";
            this.tb_CustomerName.Size = new System.Drawing.Size(196, 26);
            this.tb_CustomerName.TabIndex = 136;
            this.tb_CustomerName.Leave += new System.EventHandler(this.tb_CustomerName_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 135;
            this.label2.Text = "客户名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(19, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 134;
            this.label1.Text = "价格表";
            // 
            // cmb_PriceTable
            // 
            this.cmb_PriceTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_PriceTable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_PriceTable.FormattingEnabled = true;
            this.cmb_PriceTable.IntegralHeight = false;
            this.cmb_PriceTable.Location = new System.Drawing.Point(100, 74);
            this.cmb_PriceTable.Name = "cmb_PriceTable";
            this.cmb_PriceTable.Size = new System.Drawing.Size(196, 24);
            this.cmb_PriceTable.TabIndex = 133;
            // 
            // dataGV_Customer
            // 
            this.dataGV_Customer.AllowUserToAddRows = false;
            alternatingStyle.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.dataGV_Customer.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dataGV_Customer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGV_Customer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGV_Customer.DefaultCellStyle = defaultStyle;
            this.dataGV_Customer.Location = new System.Drawing.Point(11, 192);
            this.dataGV_Customer.MultiSelect = false;
            this.dataGV_Customer.Name = "dataGV_Customer";
            this.dataGV_Customer.ReadOnly = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGV_Customer.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGV_Customer.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataGV_Customer.RowTemplate.Height = 23;
            this.dataGV_Customer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_Customer.Size = new System.Drawing.Size(890, 327);
            this.dataGV_Customer.TabIndex = 132;
            this.dataGV_Customer.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGV_Customer_CellClick);
            this.dataGV_Customer.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGV_Customer_RowPostPaint);
            // 
            // btn_New
            // 
            this.btn_New.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_New.Location = new System.Drawing.Point(629, 88);
            this.btn_New.Name = "btn_New";
            this.btn_New.Size = new System.Drawing.Size(75, 39);
            this.btn_New.TabIndex = 131;
            this.btn_New.Text = "新 建";
            this.btn_New.UseVisualStyleBackColor = true;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btn_Query
            // 
            this.btn_Query.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Query.Location = new System.Drawing.Point(629, 37);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.Size = new System.Drawing.Size(75, 39);
            this.btn_Query.TabIndex = 130;
            this.btn_Query.Text = "查 询";
            this.btn_Query.UseVisualStyleBackColor = true;
            this.btn_Query.Click += new System.EventHandler(this.btn_Query_Click);
            // 
            // btn_Quit
            // 
            this.btn_Quit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Quit.Location = new System.Drawing.Point(825, 88);
            this.btn_Quit.Name = "btn_Quit";
            this.btn_Quit.Size = new System.Drawing.Size(75, 39);
            this.btn_Quit.TabIndex = 129;
            this.btn_Quit.Text = "退 出";
            this.btn_Quit.UseVisualStyleBackColor = true;
            this.btn_Quit.Click += new System.EventHandler(this.btn_Quit_Click);
            // 
            // btn_Modify
            // 
            this.btn_Modify.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Modify.Location = new System.Drawing.Point(726, 88);
            this.btn_Modify.Name = "btn_Modify";
            this.btn_Modify.Size = new System.Drawing.Size(75, 39);
            this.btn_Modify.TabIndex = 128;
            this.btn_Modify.Text = "修 改";
            this.btn_Modify.UseVisualStyleBackColor = true;
            this.btn_Modify.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(336, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 144;
            this.label3.Text = "提成版本";
            // 
            // cmb_DividendsEdition
            // 
            this.cmb_DividendsEdition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DividendsEdition.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_DividendsEdition.FormattingEnabled = true;
            this.cmb_DividendsEdition.IntegralHeight = false;
            this.cmb_DividendsEdition.Location = new System.Drawing.Point(418, 111);
            this.cmb_DividendsEdition.Name = "cmb_DividendsEdition";
            this.cmb_DividendsEdition.Size = new System.Drawing.Size(196, 24);
            this.cmb_DividendsEdition.TabIndex = 143;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 142;
            this.label4.Text = "提成名称";
            // 
            // cmb_DividendsName
            // 
            this.cmb_DividendsName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DividendsName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_DividendsName.FormattingEnabled = true;
            this.cmb_DividendsName.IntegralHeight = false;
            this.cmb_DividendsName.Location = new System.Drawing.Point(101, 111);
            this.cmb_DividendsName.Name = "cmb_DividendsName";
            this.cmb_DividendsName.Size = new System.Drawing.Size(196, 24);
            this.cmb_DividendsName.TabIndex = 141;
            this.cmb_DividendsName.SelectedIndexChanged += new System.EventHandler(this.cmb_DividendsName_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(336, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 146;
            this.label5.Text = "业务员";
            // 
            // cmb_Salesman
            // 
            this.cmb_Salesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Salesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_Salesman.FormattingEnabled = true;
            this.cmb_Salesman.IntegralHeight = false;
            this.cmb_Salesman.Location = new System.Drawing.Point(418, 35);
            this.cmb_Salesman.Name = "cmb_Salesman";
            this.cmb_Salesman.Size = new System.Drawing.Size(116, 24);
            this.cmb_Salesman.TabIndex = 145;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(336, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 16);
            this.label7.TabIndex = 148;
            this.label7.Text = "开发票";
            // 
            // cmb_NeedInvoice
            // 
            this.cmb_NeedInvoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NeedInvoice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmb_NeedInvoice.FormattingEnabled = true;
            this.cmb_NeedInvoice.IntegralHeight = false;
            this.cmb_NeedInvoice.Items.AddRange(new object[] {
            "否",
            "是"});
            this.cmb_NeedInvoice.Location = new System.Drawing.Point(418, 74);
            this.cmb_NeedInvoice.Name = "cmb_NeedInvoice";
            this.cmb_NeedInvoice.Size = new System.Drawing.Size(116, 24);
            this.cmb_NeedInvoice.TabIndex = 147;
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.Location = new System.Drawing.Point(726, 37);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 39);
            this.btn_Delete.TabIndex = 149;
            this.btn_Delete.Text = "删 除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // tb_ZhiKeNameYTO
            // 
            this.tb_ZhiKeNameYTO.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ZhiKeNameYTO.Location = new System.Drawing.Point(146, 151);
            this.tb_ZhiKeNameYTO.Name = "tb_ZhiKeNameYTO";
            this.tb_ZhiKeNameYTO.Size = new System.Drawing.Size(388, 26);
            this.tb_ZhiKeNameYTO.TabIndex = 151;
            this.tb_ZhiKeNameYTO.Leave += new System.EventHandler(this.tb_ZhiKeNameYTO_Leave);
            // 
            // lb_YTOZhiKeName
            // 
            this.lb_YTOZhiKeName.AutoSize = true;
            this.lb_YTOZhiKeName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_YTOZhiKeName.Location = new System.Drawing.Point(20, 154);
            this.lb_YTOZhiKeName.Name = "lb_YTOZhiKeName";
            this.lb_YTOZhiKeName.Size = new System.Drawing.Size(120, 16);
            this.lb_YTOZhiKeName.TabIndex = 150;
            this.lb_YTOZhiKeName.Text = "表格中客户名称";
            // 
            // Frm_Customer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(912, 544);
            this.Controls.Add(this.tb_ZhiKeNameYTO);
            this.Controls.Add(this.lb_YTOZhiKeName);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmb_NeedInvoice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb_Salesman);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmb_DividendsEdition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmb_DividendsName);
            this.Controls.Add(this.tb_CustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_PriceTable);
            this.Controls.Add(this.dataGV_Customer);
            this.Controls.Add(this.btn_New);
            this.Controls.Add(this.btn_Query);
            this.Controls.Add(this.btn_Quit);
            this.Controls.Add(this.btn_Modify);
            this.Name = "Frm_Customer";
            this.Text = "客户信息";
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_Customer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

	}
}
