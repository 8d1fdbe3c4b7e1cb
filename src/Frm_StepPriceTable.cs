/*
 * Manages per-user step price tables stored in TB_StepPriceTable, where each row is one weight
 * tier (computation type, weight range, step weight, price) for one destination. InitForm loads
 * the user's table names and decides which buttons are live; btn_Query_Click fills the detail grid
 * and builds a one-line-per-destination summary. btn_New_Click and NewStepPriceTable open the
 * two-step editor: the destination lists, then btn_AddRule_Click appends tiers to
 * dataGV_StepPriceTableSave. That grid is the only working copy of a table under edit.
 * btn_Save_Click sends its rows in batches to a stored procedure and writes an operation log row,
 * both in one transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
namespace PostAccountManagement
{
    public partial class Frm_StepPriceTable : Form
    {
        /// <summary>
        /// Builds the controls, then loads the table list. InitForm touches the combo box, grids
        /// and buttons, so it must run after InitializeComponent.
        /// </summary>
        public Frm_StepPriceTable()
        {
            InitializeComponent();
            InitForm();
        }
        #region 通用函数
        /// <summary>
        /// 初始化画面
        /// </summary>
        public void InitForm()
        {
            // Starts from a state where every action is disabled, then re-enables only what the
            // loaded data allows. Save is reached again only through btn_New_Click. This method
            // also runs after a save or delete to reset the screen.
            btn_Query.Enabled = false;
            btn_Save.Enabled = false;
            btn_New.Enabled = false;
            btn_Quit.Enabled = false;
            btn_Delete.Enabled = false;
            tb_NewPriceTableName.Enabled = false;
            tb_NewPriceTableName.Text = "";
            cmb_PriceTbale.Items.Clear();
            dataGV_StepPriceTableSave.Rows.Clear();
            dataGV_StepPriceTableView.Rows.Clear();
            gBox_ComputeRule.Visible = false;
            gBox_Destn.Visible = false;
            tabCtl_StepPriceTable.SelectedIndex = 0;
            DataSet dataSetCombox = new DataSet();
            // A new connection is opened for this single query and closed in the finally block,
            // whether the query succeeds or fails.
            MySqlConnection myConnection = new MySqlConnection(Cls_Common.strConnection); 
            try
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                // Each table is stored as many tier rows that share one PriceTableName, so
                // DISTINCT reduces them to one entry per table for the current user.
                myCommand.CommandText = "SELECT distinct(PriceTableName) FROM TB_StepPriceTable WHERE USERID=?USERID";
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("?USERID", Cls_Common.strUserID);
                MySqlDataAdapter MyAdapter = new MySqlDataAdapter(myCommand);
                MyAdapter.Fill(dataSetCombox);
                for (int i = 0; i < dataSetCombox.Tables[0].Rows.Count; i++)
                {
                    cmb_PriceTbale.Items.Add(dataSetCombox.Tables[0].Rows[i]["PriceTableName"]);
                }

                // With existing tables the user must query one before creating another; the first
                // name is preselected so btn_Query_Click always has a SelectedItem. With none,
                // only a brand-new table can be made, so New and the name box are enabled instead.
                if (cmb_PriceTbale.Items.Count > 0)
                {
                    cmb_PriceTbale.SelectedIndex = 0;
                    btn_Query.Enabled = true;
                    btn_Quit.Enabled = true;
                    this.cmb_PriceTbale.Enabled = true;
                }
                else
                {
                    btn_New.Enabled = true;
                    btn_Quit.Enabled = true;
                    tb_NewPriceTableName.Enabled = true;
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException Sqle)
            {
                // Errors are only reported; the form stays usable with whatever buttons were
                // enabled before the failure.
                MessageBox.Show("忽略警告：23001S\n" + Sqle.ToString(), "提示");
            }
            catch (Exception Exce)
            {
                MessageBox.Show("忽略警告：23001X\n" + Exce.ToString(), "提示");
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (dataSetCombox != null)
                    dataSetCombox.Dispose();
            }
        }

        /// <summary>
        /// 根据重量计算方式不同，更改“递增重量”的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_ComputeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fixed-price tier has no step, so the step is forced to 0.00 and locked.
            // Incremental and special tiers start from 1.00 and may be edited.
            if (cmb_ComputeType.SelectedItem.ToString() == "定价")
            {
                tb_StepWeight.Text = "0.00";
                tb_StepWeight.Enabled = false;
            }
            else
            {
                tb_StepWeight.Text = "1.00";
                tb_StepWeight.Enabled = true;
            }
        }

        /// <summary>
        /// 查询价格表信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            int nSeqNo = 0;
            string strDestination = "";
            string strPriceRule = "";
            DateTime dtStartDate = Convert.ToDateTime("2008-08-08 00:00:01");

            // Both grids are rebuilt from scratch on every query.
            dataGV_StepPriceTableSave.Rows.Clear();
            dataGV_StepPriceTableView.Rows.Clear();
            //查询价格表详细信息
            DataSet dataSetQuery = new DataSet();
            MySqlConnection myConnection = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                // The SeqNo ordering keeps all tiers of one destination next to each other, and
                // the WeightNo ordering keeps them in tier order. The grouping loop below depends
                // on both.
                myCommand.CommandText = "SELECT SeqNo,Destination,WeightNo,PriceType,WeightFrom,WeightTo,StepWeight,PriceFee,StartDate FROM TB_StepPriceTable WHERE USERID=?USERID AND PriceTableName = ?PriceTableName  ORDER BY SeqNo ASC,WeightNo ASC";
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("?USERID", Cls_Common.strUserID);
                myCommand.Parameters.Add("?PriceTableName", cmb_PriceTbale.SelectedItem.ToString());
                
                MySqlDataAdapter MyAdapter = new MySqlDataAdapter(myCommand);
                MyAdapter.Fill(dataSetQuery);

                // Every row goes to the detail grid unchanged. The view grid gets one row per run
                // of consecutive rows with the same destination, holding the concatenated rule
                // text. For example, the rows A, A, B yield view rows A (two rules) and B.
                for (int i = 0; i < dataSetQuery.Tables[0].Rows.Count; i++)
                {
                    dataGV_StepPriceTableSave.Rows.Add(dataSetQuery.Tables[0].Rows[i]["SeqNo"],
                                                       dataSetQuery.Tables[0].Rows[i]["Destination"],
                                                       dataSetQuery.Tables[0].Rows[i]["WeightNo"],
                                                       dataSetQuery.Tables[0].Rows[i]["PriceType"],
                                                       dataSetQuery.Tables[0].Rows[i]["WeightFrom"],
                                                       dataSetQuery.Tables[0].Rows[i]["WeightTo"],
                                                       dataSetQuery.Tables[0].Rows[i]["StepWeight"],
                                                       dataSetQuery.Tables[0].Rows[i]["PriceFee"],
                                                       dataSetQuery.Tables[0].Rows[i]["StartDate"]);
                    // The first row opens the first group. The else branch's last-row check is
                    // only reached for i greater than 0, so a one-row result is emitted here.
                    if (i == 0)
                    {
                        nSeqNo = Convert.ToInt32(dataSetQuery.Tables[0].Rows[i]["SeqNo"]);
                        strDestination = Convert.ToString(dataSetQuery.Tables[0].Rows[i]["Destination"]);
                        strPriceRule = GetPriceRuleDescirbe(Convert.ToString(dataSetQuery.Tables[0].Rows[i]["PriceType"]),
                                                            Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightFrom"]),
                                                            Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightTo"]),
                                                            Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["StepWeight"]),
                                                            Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["PriceFee"]));
                        dtStartDate = Convert.ToDateTime(dataSetQuery.Tables[0].Rows[i]["StartDate"]);
                        if (dataSetQuery.Tables[0].Rows.Count == 1)
                        {
                            this.dataGV_StepPriceTableView.Rows.Add(nSeqNo,
                                              strDestination,
                                              strPriceRule,
                                              dtStartDate);
                        }
                    }
                    else
                    {
                        // Same destination as the open group: its rule text is appended. The start
                        // date kept is the last row's.
                        if (Convert.ToString(dataSetQuery.Tables[0].Rows[i]["Destination"]) == strDestination)
                        {
                            strPriceRule = strPriceRule + GetPriceRuleDescirbe(Convert.ToString(dataSetQuery.Tables[0].Rows[i]["PriceType"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightFrom"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightTo"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["StepWeight"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["PriceFee"]));
                            dtStartDate = Convert.ToDateTime(dataSetQuery.Tables[0].Rows[i]["StartDate"]);
                        }
                        else
                        {
                            // A new destination closes the open group, which is written out before
                            // the group is restarted from this row.
                            this.dataGV_StepPriceTableView.Rows.Add(nSeqNo,
                                              strDestination,
                                              strPriceRule,
                                              dtStartDate);
                            nSeqNo = Convert.ToInt32(dataSetQuery.Tables[0].Rows[i]["SeqNo"]);
                            strDestination = Convert.ToString(dataSetQuery.Tables[0].Rows[i]["Destination"]);
                            strPriceRule = GetPriceRuleDescirbe(Convert.ToString(dataSetQuery.Tables[0].Rows[i]["PriceType"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightFrom"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["WeightTo"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["StepWeight"]),
                                                                Convert.ToDecimal(dataSetQuery.Tables[0].Rows[i]["PriceFee"]));
                            dtStartDate = Convert.ToDateTime(dataSetQuery.Tables[0].Rows[i]["StartDate"]);
                        }
                        // After the final row, the group still open, whether continued or just
                        // started, has not been written yet, so it is flushed here.
                        if (i == dataSetQuery.Tables[0].Rows.Count - 1)
                        {
                            this.dataGV_StepPriceTableView.Rows.Add(nSeqNo,
                                              strDestination,
                                              strPriceRule,
                                              dtStartDate);
                        }
                    }
                }
                // These controls are enabled only once a query has succeeded. New can then offer
                // to copy the loaded rows in btn_New_Click.
                btn_New.Enabled = true;
                tb_NewPriceTableName.Enabled = true;
                btn_Delete.Enabled = true;
            }
            catch (MySql.Data.MySqlClient.MySqlException Sqle)
            {
                MessageBox.Show("忽略警告：23002S\n" + Sqle.ToString(), "提示");
            }
            catch (Exception Exce)
            {
                MessageBox.Show("忽略警告：23002X\n" + Exce.ToString(), "提示");
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (dataSetQuery != null)
                    dataSetQuery.Dispose();
            }
        }
        /// <summary>
        /// Builds a one-line description of one tier. It is used only for the summary grid, and
        /// btn_Query_Click concatenates the results per destination.
        /// </summary>
        private string GetPriceRuleDescirbe(string strPriceType, decimal dmlWeightFrom, decimal dmlWeightTo, decimal dmlStepWeight, decimal dmlPriceFee)
        {
            string dmlWeightFromString = "";
            string dmlWeightToString = "";
            string dmlStepWeightString = "";
            string dmlPriceFeeString = "";
            string strReturn = "";
            // Whole values drop their fraction, while others keep the decimal's own text. For
            // example, 5.00 becomes "5" and 2.5 stays "2.5". The same rule is applied to all four
            // values.
            if (dmlWeightFrom - Math.Floor(dmlWeightFrom) > 0)
                dmlWeightFromString = dmlWeightFrom.ToString();
            else
                dmlWeightFromString = Math.Floor(dmlWeightFrom).ToString();
            if (dmlWeightTo - Math.Floor(dmlWeightTo) > 0)
                dmlWeightToString = dmlWeightTo.ToString();
            else
                dmlWeightToString = Math.Floor(dmlWeightTo).ToString();
            if (dmlStepWeight - Math.Floor(dmlStepWeight) > 0)
                dmlStepWeightString = dmlStepWeight.ToString();
            else
                dmlStepWeightString = Math.Floor(dmlStepWeight).ToString();
            if (dmlPriceFee - Math.Floor(dmlPriceFee) > 0)
                dmlPriceFeeString = dmlPriceFee.ToString();
            else
                dmlPriceFeeString = Math.Floor(dmlPriceFee).ToString();

            strReturn = "";
            // The three cases match the items of cmb_ComputeType. Any other stored type yields
            // just the trailing newline.
            switch (strPriceType)
            {
                case "定价":
                    // A to-weight of 9999.99, the default put in tb_WeightTo, is worded as an
                    // open-ended "beyond the from-weight" tier with no upper bound. This works
                    // only while the formatted text is exactly "9999.99".
                    if (dmlWeightToString != "9999.99")
                        strReturn = strReturn + dmlWeightFromString + " 到 " + dmlWeightToString + "公斤，超出 " + dmlWeightFromString + "公斤 的重量为固定价格" + dmlPriceFeeString + "元；";
                    else
                        strReturn = strReturn + "超出 " + dmlWeightFromString + "公斤，超出重量为固定价格：" + dmlPriceFeeString + "元；";
                    break;
                case "递增":
                    if (dmlWeightToString != "9999.99")
                        strReturn = strReturn + dmlWeightFromString + " 到 " + dmlWeightToString + "公斤，超出 " + dmlWeightFromString + "公斤 的重量按" + dmlPriceFeeString + "元/" + dmlStepWeightString + "公斤 计算；";
                    else
                        strReturn = strReturn + "超出 " + dmlWeightFromString + " 公斤，超出重量按" + dmlPriceFeeString + "元/" + dmlStepWeightString + "公斤 计算；";
                    break;
                case "特殊":
                       if (dmlWeightToString != "9999.99")
                           strReturn = strReturn + "（特殊计价）" + dmlWeightFromString + " 到 " + dmlWeightToString + "公斤，全部重量按照 " + dmlPriceFeeString + "元/" + dmlStepWeightString + "公斤 计算；";
                       else
                           strReturn = strReturn + "（特殊计价）超出 " + dmlWeightFromString + " 公斤，全部重量按 " + dmlPriceFeeString + "元/" + dmlStepWeightString + "公斤 计算；";
                    break;
            }
            // The newline puts each tier on its own line inside the wrapped summary cell.
            return strReturn + "\n";
        }
        #endregion
        #region 价格表新建画面
        /// <summary>
        /// 新建价格表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_New_Click(object sender, EventArgs e)
        {
            // The name must be non-empty and not already used (per Cls_Common.IsExistPriceName)
            // before any controls change. An early return leaves the form as it was.
            if (MessageBox.Show("确定要新增价格表么？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            //判断是否输入了新的价格表名称
            if (tb_NewPriceTableName.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入价格表名称！", "提示");
                return;
            }
            //判断价格表名称是否重复
            if (Cls_Common.IsExistPriceName(tb_NewPriceTableName.Text.Trim()))
            {
                MessageBox.Show("该价格表名称已经存在，请重新输入名称！", "提示");
                return;
            }

            // Locks out querying, deleting and renaming while editing, so the name used in
            // btn_Save_Click and the copied table cannot change. Save becomes the way to finish.
            this.cmb_PriceTbale.Enabled = false;
            btn_Query.Enabled = false;
            btn_Delete.Enabled = false;
            tb_NewPriceTableName.Enabled = false;
            btn_New.Enabled = false;
            btn_Save.Enabled = true;
            tabCtl_StepPriceTable.SelectedIndex = 1;
            //判断是基于某价格表建立新价格表的处理
            int nType = 1;
            // Copying is offered only when a table is in the combo box. In that case btn_New is
            // enabled only after a query, so the detail grid still holds that table's rows.
            if (cmb_PriceTbale.Items.Count > 0)
            {
                if (MessageBox.Show("通过修改目前价格来建立新价格表？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    nType = 2;
                else
                    nType = 1;
            }
            else
                nType = 1;

            // nType 1 starts an empty table; nType 2 starts from the rows already in
            // dataGV_StepPriceTableSave.
            NewStepPriceTable(nType);
        }
        /// <summary>
        /// Fills lstBox_All with the destinations that can still receive rules. The list comes from
        /// in-use rows of TB_TransferFeeTable for the current user. Then it shows both editor group
        /// boxes.
        /// </summary>
        private void NewStepPriceTable(int nType)
        {
            //清空操作画面
            lstBox_All.Items.Clear();
            lstBox_Selected.Items.Clear();
            this.dataGV_StepPriceTableView.Rows.Clear();
            //查询可用目的地
            string strcommadText = "";
            // A blank table discards any queried rows and offers every in-use destination.
            if (nType == 1)
            {
                dataGV_StepPriceTableSave.Rows.Clear();
                strcommadText = "SELECT Destination FROM TB_TransferFeeTable WHERE USERID=?USERID  AND IsUsing='1' ORDER BY SeqNo ASC";
            }
            else
            {
                // A copied table keeps its grid rows. Destinations that already have tiers in the
                // selected source table are left out of the list; they can only be reworked
                // through btn_Modify_Click.
                strcommadText = "SELECT Destination FROM TB_TransferFeeTable WHERE USERID=?USERID  AND IsUsing='1'";
                strcommadText = strcommadText + " AND Destination not in (SELECT distinct(Destination) from tb_steppricetable where USERID=?USERID and pricetablename = ?PriceTableName) ORDER BY SeqNo ASC";
            }
            DataSet dataSetDestn = new DataSet();
            MySqlConnection myConnection = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                myCommand.CommandText = strcommadText;
                myCommand.Parameters.Clear();
                myCommand.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The second parameter exists only in the nType 2 query text.
                if (nType != 1)
                    myCommand.Parameters.Add("?PriceTableName", cmb_PriceTbale.SelectedItem.ToString());
                MySqlDataAdapter MyAdapter = new MySqlDataAdapter(myCommand);
                MyAdapter.Fill(dataSetDestn);
                for (int i = 0; i < dataSetDestn.Tables[0].Rows.Count; i++)
                {
                    lstBox_All.Items.Add(dataSetDestn.Tables[0].Rows[i]["Destination"]);
                }
            }
            catch (MySql.Data.MySqlClient.MySqlException Sqle)
            {
                MessageBox.Show("忽略警告：23003S\n" + Sqle.ToString(), "提示");
            }
            catch (Exception Exce)
            {
                MessageBox.Show("忽略警告：23003X\n" + Exce.ToString(), "提示");
            }
            finally
            {
                if (myConnection != null)
                    myConnection.Close();
                if (dataSetDestn != null)
                    dataSetDestn.Dispose();
            }
            //显示下一步
            gBox_ComputeRule.Visible = true;
            // The editor is shown even when the destination query failed; lstBox_All is then
            // simply empty.
            gBox_Destn.Visible = true;
            // Resets the tier inputs to fixed price, 0.00 to 9999.99 and an empty price for the
            // first rule.
            InitWeightFromToFee();
        }
        /// <summary>
        /// 选择某目的地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Selected_Click(object sender, EventArgs e)
        {
            if (lstBox_All.SelectedIndex >= 0)
            {
                SelectItem(lstBox_All.SelectedItem.ToString());
            }
        }
        private void lstBox_All_DoubleClick(object sender, EventArgs e)
        {
            if (lstBox_All.SelectedIndex >= 0)
            {
                SelectItem(lstBox_All.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Moves a destination between the lists by value. Remove drops the first matching item.
        /// </summary>
        private void SelectItem(string strDestn)
        {
            lstBox_Selected.Items.Add(strDestn);
            lstBox_All.Items.Remove(strDestn);
        }

        /// <summary>
        /// 不选择某目的地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_UnSelected_Click(object sender, EventArgs e)
        {
            if (lstBox_Selected.SelectedIndex >= 0)
            {
                UnSelectItem(lstBox_Selected.SelectedItem.ToString());

            }
        }
        private void lstBox_Selected_DoubleClick(object sender, EventArgs e)
        {
            if (lstBox_Selected.SelectedIndex >= 0)
            {
                UnSelectItem(lstBox_Selected.SelectedItem.ToString());

            }
        }
        /// <summary>
        /// Returns a destination to the available list. It is appended at the end, not back in its
        /// query order.
        /// </summary>
        private void UnSelectItem(string strDestn)
        {
            lstBox_All.Items.Add(strDestn);
            lstBox_Selected.Items.Remove(strDestn);   
        }
        #endregion
        #region 计价规则设置
        /// <summary>
        /// 把全角字符串转为半角字符串
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_NewPriceTableName_Leave(object sender, EventArgs e)
        {
            // Each Leave handler trims the box and writes back the result of
            // Cls_Common.QuanJiaoToBanJiao. The numeric checks in btn_AddRule_Click then test that
            // rewritten text.
            this.tb_NewPriceTableName.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_NewPriceTableName.Text.Trim(), "");
        }

        private void tb_WeightFrom_Leave(object sender, EventArgs e)
        {
            this.tb_WeightFrom.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_WeightFrom.Text.Trim(), "");
        }

        private void tb_WeightTo_Leave(object sender, EventArgs e)
        {
            this.tb_WeightTo.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_WeightTo.Text.Trim(), "");
        }

        private void tb_StepWeight_Leave(object sender, EventArgs e)
        {
            this.tb_StepWeight.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_StepWeight.Text.Trim(), "");
        }

        private void tb_PriceFee_Leave(object sender, EventArgs e)
        {
            this.tb_PriceFee.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_PriceFee.Text.Trim(), "");
        }
        /// <summary>
        /// 添加计价规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AddRule_Click(object sender, EventArgs e)
        {
            //检查输入项
            if (Regex.IsMatch(tb_WeightFrom.Text.Trim(), @"^\d{1,4}(\.\d{1,2})?$") == false)
            {
                MessageBox.Show("允许输入少于10000KG的重量，小数点后最多有两位，请重新输入起始重量！", "提示");
                return;
            }
            // The weight pattern accepts 1 to 4 integer digits and an optional 1 or 2 decimals.
            // For example, "12.5" and "9999.99" pass, while "10000", ".5" and "1.234" fail. The
            // check does not compare from-weight against to-weight.
            if (Regex.IsMatch(tb_WeightTo.Text.Trim(), @"^\d{1,4}(\.\d{1,2})?$") == false)
            {
                MessageBox.Show("允许输入少于10000KG的重量，小数点后最多有两位，请重新输入截止重量！", "提示");
                return;
            }
            if (Regex.IsMatch(tb_StepWeight.Text.Trim(), @"^\d{1,4}(\.\d{1,2})?$") == false)
            {
                MessageBox.Show("允许输入少于10000KG的重量，小数点后最多有两位，请重新输入递增重量！", "提示");
                return;
            }
            // Price has no limit on integer digits but still allows at most two decimals.
            if (Regex.IsMatch(tb_PriceFee.Text.Trim(), @"^\d+(\.\d{1,2})?$") == false)
            {
                MessageBox.Show("您输入的价格格式不正确，请重新输入！", "提示");
                return;
            }
            //添加计价规则
            try
            {
                // One identical tier row is added for each destination currently in
                // lstBox_Selected, so several destinations can share a rule set.
                if (lstBox_Selected.Items.Count > 0)
                {
                    for (int i = 0; i < lstBox_Selected.Items.Count; i++)
                    {
                        // SeqNo comes from Cls_Common.dicDestnSeqNo keyed by destination name. A
                        // missing key throws into the catch below, and rows already added for
                        // earlier destinations stay in the grid. The row's date is taken from
                        // Cls_Common.GetDBDateTime.
                        dataGV_StepPriceTableSave.Rows.Add(Cls_Common.dicDestnSeqNo[lstBox_Selected.Items[i].ToString()],
                                                           lstBox_Selected.Items[i].ToString(),
                                                           GetMaxDestnWeightNo(lstBox_Selected.Items[i].ToString()),
                                                           cmb_ComputeType.SelectedItem.ToString(),
                                                           Convert.ToDecimal(tb_WeightFrom.Text),
                                                           Convert.ToDecimal(tb_WeightTo.Text),
                                                           Convert.ToDecimal(tb_StepWeight.Text),
                                                           Convert.ToDecimal(tb_PriceFee.Text),
                                                           Cls_Common.GetDBDateTime());
                    }
                    //后续设置
                    tb_WeightFrom.Text = tb_WeightTo.Text;
                    // Prepares the next tier to continue from this one. For example, after adding
                    // 0 to 1 kg, the inputs become 1 to 9999.99.
                    tb_WeightTo.Text = "9999.99";
                    tb_WeightFrom.SelectAll();
                }
                else
                {
                    MessageBox.Show("请选择目的地！", "提示");
                    return;
                }
            }
            catch (Exception Exce)
            {
                MessageBox.Show("忽略警告：23005X\n" + Exce.ToString(), "提示");
            }
        }
        /// <summary>
        /// Returns the next tier number for a destination, starting at 21. For example, existing
        /// rows for A numbered 21 and 22 give 23, and no rows for A give 21. Only the grid is
        /// scanned, so tiers kept from a copied table count as well.
        /// </summary>
        private int GetMaxDestnWeightNo(string strDestn)
        {
            int nMaxNo = 21; //重量顺序从21开始
            if (dataGV_StepPriceTableSave.Rows.Count > 0)
            {
                for (int i = 0; i < dataGV_StepPriceTableSave.Rows.Count; i++)
                {
                    // Only rows for this destination at or above the running maximum raise it, so
                    // the result is one past the highest number seen.
                    if (dataGV_StepPriceTableSave.Rows[i].Cells["columnDestn"].Value.ToString() == strDestn && Convert.ToInt32(dataGV_StepPriceTableSave.Rows[i].Cells["columnWeightNo"].Value) >= nMaxNo)
                        nMaxNo = Convert.ToInt32(dataGV_StepPriceTableSave.Rows[i].Cells["columnWeightNo"].Value) + 1;
                }
            }
            return nMaxNo;
        }
        /// <summary>
        /// 完成选择目的地的计价规则（或某个目的地）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Complete_Click(object sender, EventArgs e)
        {
            // Lists the selected destinations in a confirmation and resets the tier inputs. Their
            // rows are already in the grid from btn_AddRule_Click.
            string strMsg = "";
            for (int i = 0; i < lstBox_Selected.Items.Count; i++)
                strMsg = strMsg + " " + lstBox_Selected.Items[i].ToString();
            MessageBox.Show("目的地" + strMsg + " 的计价规则添加完成！", "提示");
            InitWeightFromToFee();
            // The finished destinations are not returned to lstBox_All. btn_Modify_Click is the
            // way to bring one back for new rules.
            lstBox_Selected.Items.Clear();
        }

        /// <summary>
        /// Setting SelectedIndex to 0 fires cmb_ComputeType_SelectedIndexChanged, which also sets
        /// the step to 0.00 and disables it. Calling this before the first rule makes the combo box
        /// never empty.
        /// </summary>
        private void InitWeightFromToFee()
        {
            cmb_ComputeType.SelectedIndex = 0;
            tb_WeightFrom.Text = "0.00";
            tb_WeightTo.Text = "9999.99";
            tb_PriceFee.Text = "";
        }
        /// <summary>
        /// 修改某目的地的计价规则
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Modify_Click(object sender, EventArgs e)
        {
            // Works on the destination of the selected grid row. It deletes all of that
            // destination's tiers and makes the destination pickable again, so the rules can be
            // entered anew.
            if (dataGV_StepPriceTableSave.SelectedRows.Count > 0)
            {
                string strDestn = "";
                strDestn = dataGV_StepPriceTableSave.SelectedRows[0].Cells["columnDestn"].Value.ToString();
                if (MessageBox.Show("确定要重新制定 " + strDestn + " 的计价规则么？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    //添加到待选区
                    if (lstBox_All.Items.Contains(strDestn) == false)
                        lstBox_All.Items.Add(strDestn);
                    //删除价格表里该目的地的信息
                    for (int i = 0; i < dataGV_StepPriceTableSave.Rows.Count; i++)
                    {
                        // The index is stepped back after each removal, because RemoveAt shifts
                        // the next row into position i and it would otherwise be skipped.
                        if (dataGV_StepPriceTableSave.Rows[i].Cells["columnDestn"].Value.ToString() == strDestn)
                        {
                            dataGV_StepPriceTableSave.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                    //提示信息
                    MessageBox.Show("修改成功！您可以重新添加目的地 " + strDestn + " 的计价规则！", "提示");
                    //设置下次添加重量、价格的默认值
                    InitWeightFromToFee();
                }
            }
            else
            {
                MessageBox.Show("请选择要修改的目的地！","提示");
                return;
            }
        }
        #endregion
        #region 保存操作
        /// <summary>
        /// 保存价格表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Packs every grid row into flag-separated text for the stored procedure
            // pdrSaveStepPriceTable. It then logs the save; both run under one transaction.
            if (MessageBox.Show("确定要保存价格表么？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            string strMsg = "";
            int nCount = 0;
            // The transaction spans all procedure batches and the log insert. A failure in any of
            // them rolls back the whole save.
            using (MySqlConnection myConnection = new MySqlConnection(Cls_Common.strConnection))
            {
                myConnection.Open();
                MySqlCommand myCommand = new MySqlCommand();
                myCommand.Connection = myConnection;
                MySqlTransaction myTrans = myConnection.BeginTransaction();
                myCommand.Transaction = myTrans;
                try
                {
                    myCommand.CommandText = "pdrSaveStepPriceTable";
                    myCommand.CommandType = CommandType.StoredProcedure;
                    // Each batch starts with the user ID and then the new table name, each
                    // followed by Cls_Common.strFlag. With copying, rows that came from the source
                    // table are saved under this new name as well.
                    strMsg = strMsg + Cls_Common.strUserID + Cls_Common.strFlag;
                    strMsg = strMsg + tb_NewPriceTableName.Text.Trim() + Cls_Common.strFlag;
                    for (int i = 0; i < dataGV_StepPriceTableSave.Rows.Count; i++)
                    {
                        // The nine fields per row are sent in this fixed order: destination,
                        // WeightNo, SeqNo, from, to, type, step, price, date. This differs from
                        // the grid's column order, so the procedure has to parse them in the same
                        // order.
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnDestn"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnWeightNo"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnSeqNo"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnWeightFrom"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnWeightTo"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnPriceType"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnStepWeight"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["columnPriceFee"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_StepPriceTableSave.Rows[i].Cells["ColumnStartDate"].Value.ToString() + Cls_Common.strFlag;
                        nCount++;
                        // Send a batch once the accumulated text passes 40000 characters or the
                        // last grid row is reached. nCount tells the procedure how many rows the
                        // batch holds, and both are reset after each call so that no row is sent
                        // twice; every batch starts again with the user ID and the table name.
                        if (strMsg.Length > 40000 || i == dataGV_StepPriceTableSave.Rows.Count - 1)
                        {
                            // Moves the grid's current cell to the last row of the batch being
                            // sent.
                            dataGV_StepPriceTableSave.CurrentCell = dataGV_StepPriceTableSave.Rows[i].Cells[0];
                            myCommand.Parameters.Clear();
                            myCommand.Parameters.Add("@strMsg", MySqlDbType.Text).Value = strMsg;
                            myCommand.Parameters.Add("@nCount", MySqlDbType.Int32).Value = nCount;
                            myCommand.ExecuteNonQuery();
                            strMsg = Cls_Common.strUserID + Cls_Common.strFlag + tb_NewPriceTableName.Text.Trim() + Cls_Common.strFlag;
                            nCount = 0;
                        }
                    }
                    // The log text records the total number of grid rows. With an empty grid no
                    // procedure call is made, and only this log row, showing a count of 0, is
                    // written.
                    string strOptContent = "保存 " + tb_NewPriceTableName.Text.Trim() + " 自定义价格表 ！";
                    strOptContent = strOptContent + "共： " + this.dataGV_StepPriceTableSave.Rows.Count.ToString() + "条！";
                    myCommand.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                    myCommand.CommandType = CommandType.Text;
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.Add("?UserID", Cls_Common.strUserID);
                    myCommand.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                    myCommand.Parameters.Add("?OptTime", DateTime.Now);
                    myCommand.Parameters.Add("?OptForm", "自定义价格表");
                    myCommand.Parameters.Add("?OptContent", strOptContent);
                    myCommand.ExecuteNonQuery();
                    // Committed only after the log insert succeeds. InitForm then reloads the
                    // table list, so the new name appears in the combo box.
                    myTrans.Commit();
                    MessageBox.Show("保存成功！", "提示");
                    InitForm();
                    gBox_ComputeRule.Visible = false;
                    gBox_Destn.Visible = false;
                }
                catch (MySql.Data.MySqlClient.MySqlException Sqle)
                {
                    // Rollback undoes earlier batches too. The grid keeps its rows, so the user
                    // can try Save again.
                    myTrans.Rollback();
                    MessageBox.Show("忽略警告：23004S\n" + Sqle.ToString(), "提示");
                }
                catch (Exception Exce)
                {
                    myTrans.Rollback();
                    MessageBox.Show("忽略警告：23004X\n" + Exce.ToString(), "提示");
                }
                finally
                {
                    if (myConnection != null)
                        myConnection.Close();
                }
            }
        }
        #endregion
        /// <summary>
        /// 删除价格表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Requires a selected table name, which btn_Delete gets only after a successful query.
            // The result message comes from Cls_Common.DeletePriceTable and is shown whatever it
            // reports, and InitForm then reloads the list.
            string strMsg = "确定要删除价格表 " + cmb_PriceTbale.SelectedItem.ToString() + " 么？";
            if (MessageBox.Show(strMsg, "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                strMsg = Cls_Common.DeletePriceTable("TB_StepPriceTable", cmb_PriceTbale.SelectedItem.ToString());
                MessageBox.Show(strMsg, "提示");
                InitForm();
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            // Closes the form only after the user confirms.
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Close();
            }
        }
        private void dataGV_StepPriceTableSave_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Both grids hand their row painting to Cls_Common.SetDataGridView, passing the grid
            // itself.
            Cls_Common.SetDataGridView(sender, e, this.dataGV_StepPriceTableSave);
        }

        private void dataGV_StepPriceTableView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Cls_Common.SetDataGridView(sender,e,this.dataGV_StepPriceTableView);
        }
    }
}
