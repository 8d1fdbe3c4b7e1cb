/*
 * Lets the current user add a custom destination to each of their price tables and transfer-fee
 * tables, and delete one again. InitFrm builds the columns of both grids and fills the destination
 * list. It runs when the form is built and again after every save or delete. Add checks that the
 * name is new, takes the next sequence number and fills one editable default row per table name;
 * Save inserts those rows in one transaction. Query loads a chosen destination's rows for viewing
 * and enables Delete, which removes that name from three tables. strNewDestination and nSeqNo
 * carry state from Add to Save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    public partial class Frm_AddDestination : Form
    {
        /// <summary>
        /// Set by Add from the trimmed text box. Save uses it only in its confirmation prompt; the
        /// rows it inserts take the destination from the grid cells, which Add filled with this
        /// same value.
        /// </summary>
        private String strNewDestination;  // 新目的地

        /// <summary>
        /// Stays -1 until Add sets it to the user's current maximum SeqNo plus one, e.g. 35 gives
        /// 36. Save writes this one value into every row it inserts into both tables, which ties
        /// the new destination's rows together.
        /// </summary>
        int nSeqNo = -1;   // 目的地序号

        public Frm_AddDestination()
        {
            // Must run before InitFrm, which uses the grids, the combo box and the group box that
            // InitializeComponent creates.
            InitializeComponent();

            InitFrm();
        }

        private void tb_NewDestination_Leave(object sender, EventArgs e)
        {
            // Clicking Add moves focus out of the text box, so this handler has normally trimmed
            // the text and passed it through Cls_Common.QuanJiaoToBanJiao before btn_Add_Click
            // reads it.
            tb_NewDestination.Text = Cls_Common.QuanJiaoToBanJiao(tb_NewDestination.Text.Trim(), "");
        }

        /// <summary>
        /// 初始化画面控件
        /// </summary>
        private void InitFrm()
        {
            // 显示该用户目前所有的目的地
            dataGV_TransferFee.Columns.Clear();
            // Columns are cleared as well as rows because InitFrm runs again after every save and
            // delete, so the Columns.Add calls below must start from an empty grid each time.
            dataGV_TransferFee.Rows.Clear();
            dataGV_PriceTable.Columns.Clear();
            dataGV_PriceTable.Rows.Clear();

            DataSet dsGetCounter = new DataSet();

            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                // 初始化两个DataGridView控件
                dataGV_PriceTable.Columns.Add("价格表名称", "价格表名称");
                // These column names are the keys that Save and the CellEndEdit handlers use to
                // find cells, and the column order must match the Rows.Add argument order in Add
                // and Query. A rename here must be made there too.
                dataGV_PriceTable.Columns.Add("目的地", "目的地");
                dataGV_PriceTable.Columns.Add("首重标准", "首重标准");
                dataGV_PriceTable.Columns.Add("半首重", "半首重");
                dataGV_PriceTable.Columns.Add("整首重", "整首重");
                dataGV_PriceTable.Columns.Add("半续重", "半续重");
                dataGV_PriceTable.Columns.Add("整续重", "整续重");
                dataGV_PriceTable.Columns["价格表名称"].Width = 200;

                // Compared with the price grid, this grid has two extra columns: 首重附加重量, which
                // Save writes to FreeWeight, and 正在使用, which carries the IsUsing flag.
                dataGV_TransferFee.Columns.Add("中转费表名称", "中转费表名称");
                dataGV_TransferFee.Columns.Add("目的地", "目的地");
                dataGV_TransferFee.Columns.Add("首重标准", "首重标准");
                dataGV_TransferFee.Columns.Add("首重附加重量", "首重附加重量");
                dataGV_TransferFee.Columns.Add("半首重", "半首重");
                dataGV_TransferFee.Columns.Add("整首重", "整首重");
                dataGV_TransferFee.Columns.Add("半续重", "半续重");
                dataGV_TransferFee.Columns.Add("整续重", "整续重");
                dataGV_TransferFee.Columns.Add("正在使用", "正在使用");
                dataGV_TransferFee.Columns["中转费表名称"].Width = 200;


                cn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                // Clearing replaces the fixed list of names set in InitializeComponent, so the box
                // offers only destinations returned by the query below.
                cmb_Destination.Items.Clear();

                dsGetCounter.Clear();

                // Only rows with IsUsing '1' and a SeqNo above 31 are listed, so destinations
                // numbered 31 or lower are never offered for deletion. Ordering by SeqNo lists
                // them in the order they were added, because Add numbers each new one as the
                // maximum plus one.
                cmd.CommandText = "SELECT Destination FROM TB_TransferFeeTable"
                    + " WHERE USERID=?USERID AND IsUsing='1' AND SeqNo > '31'"
                    + "ORDER BY SeqNo ASC";

                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                da.Fill(dsGetCounter);

                for (int i = 0; i < dsGetCounter.Tables[0].Rows.Count; i++)
                {
                    cmb_Destination.Items.Add(dsGetCounter.Tables[0].Rows[i]["Destination"]);
                }

                // Selecting the first item gives Query and Delete a non-null SelectedItem. When
                // the list is empty the box is disabled, and Query refuses to run.
                if (cmb_Destination.Items.Count > 0)
                {
                    cmb_Destination.SelectedIndex = 0;

                    cmb_Destination.Enabled = true;
                }

                else
                {
                    cmb_Destination.Enabled = false;
                }

                //  根据是否计算中转费 设置GroupBox的Visible属性
                if (Cls_Common.nComputeTransferFee == 0)
                {
                    // The group is only hidden. Add still fills the transfer-fee grid and Save
                    // still inserts its rows.
                    gb_TransferFee.Visible = false;
                }
            }
            catch (MySqlException MyEx)
            {
                // Errors are only shown; the form stays open with whatever columns and items were
                // set before the failure. The S and X suffixes separate MySQL errors from all
                // others.
                MessageBox.Show("忽略警告：19003S\n" + MyEx.ToString(), "提示");
            }

            catch (Exception Ex)
            {
                MessageBox.Show("忽略警告：19003X\n" + Ex.ToString(), "提示");
            }

            finally
            {
                // Runs on success and failure alike, so the connection and DataSet are released
                // before the form is used.
                cn.Close();

                dsGetCounter.Dispose();
            }
        }

        /// <summary>
        /// 在指定的价格表名称和中转费表名称中新增目的地
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // 判断是否输入了新目的地
            if (tb_NewDestination.Text.Length > 0)
            {
                // The trimmed text is kept in the field so that Save's prompt names the same
                // destination that the grid rows carry.
                strNewDestination = tb_NewDestination.Text.Trim();
            }
            else
            {
                MessageBox.Show("请先输入新增的目的地！", "提示");
                return;
            }


            // 在创建新目的地前 先清空原有数据
            dataGV_TransferFee.Rows.Clear();
            // The grids are emptied and locked before any database work. A rejected or failed add
            // then leaves nothing to edit, and Save stays disabled, because it is enabled again only
            // at the end of the success path.
            dataGV_TransferFee.ReadOnly = true;
            dataGV_PriceTable.Rows.Clear();
            dataGV_PriceTable.ReadOnly = true;
            btn_Save.Enabled = false;


            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            DataSet dsGetCounter = new DataSet();

            try
            {
                cn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);


                //  判断该目的地是否已经存在
                cmd.CommandText = "SELECT COUNT(Destination) FROM TB_TransferFeeTable"
                    + " WHERE USERID=?USERID AND Destination=?Destination";

                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?Destination", strNewDestination);

                // The check covers every transfer-fee row of the user, whatever its SeqNo or
                // IsUsing, so a name already used by any destination, custom or not, is refused.
                // TB_PriceTable is not checked.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    MessageBox.Show("中转费表中已存在该目的地，请重新输入！", "提示");
                    return;
                }


                // 设置目的地序号 为31以后
                cmd.CommandText = "SELECT MAX(Seqno) from TB_TransferFeeTable WHERE USERID=?USERID";

                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                // With no rows for the user the scalar is DBNull, and Convert.ToInt32 throws,
                // which lands in the general catch. A maximum of 0 or less shows the retry message
                // instead. Otherwise the query runs a second time to read the value.
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    nSeqNo = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
                }
                else
                {
                    MessageBox.Show("设置新增目的地序号时出错，请重试！", "提示");
                    return;
                }


                // 设置价格表的新数据
                cmd.CommandText = "SELECT DISTINCT(PriceTableName) FROM TB_PriceTable"
                    + " WHERE USERID=?USERID";

                cmd.Parameters.Clear();

                dsGetCounter.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                da.Fill(dsGetCounter);

                if (dsGetCounter.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsGetCounter.Tables[0].Rows.Count; i++)
                    {
                        dataGV_PriceTable.Rows.Add(dsGetCounter.Tables[0].Rows[i]["PriceTableName"],
                            strNewDestination, "1", "0", "0", "0", "0");
                    }
                }

                // The grid is unlocked first. The loop then locks the name and destination
                // columns, so only the five value columns can be edited, and only they reach
                // dataGV_PriceTable_CellEndEdit.
                dataGV_PriceTable.ReadOnly = false;

                // 除了标准信息外的所有列都设置为不可编辑状态
                foreach (DataGridViewColumn colPriceTable in this.dataGV_PriceTable.Columns)
                {
                    if (colPriceTable.Name != "首重标准"
                        && colPriceTable.Name != "半首重"
                        && colPriceTable.Name != "整首重"
                        && colPriceTable.Name != "半续重"
                        && colPriceTable.Name != "整续重")
                    {
                        colPriceTable.ReadOnly = true;
                    }
                }

                // 设置中转费表的新数据
                cmd.CommandText = "SELECT DISTINCT(TransferFeeName),IsUsing FROM TB_TransferFeeTable"
                    + " WHERE USERID=?USERID";

                cmd.Parameters.Clear();

                dsGetCounter.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                da.Fill(dsGetCounter);

                if (dsGetCounter.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsGetCounter.Tables[0].Rows.Count; i++)
                    {
                        dataGV_TransferFee.Rows.Add(dsGetCounter.Tables[0].Rows[i]["TransferFeeName"],
                            strNewDestination, "1", "0", "0", "0", "0", "0", dsGetCounter.Tables[0].Rows[i]["IsUsing"]);
                    }
                }

                dataGV_TransferFee.ReadOnly = false;

                // 除了标准信息外的所有列都设置为不可编辑状态
                foreach (DataGridViewColumn colTransferFee in this.dataGV_TransferFee.Columns)
                {
                    // The name, destination and 正在使用 columns stay locked, so the copied in-use
                    // flag cannot be changed before saving.
                    if (colTransferFee.Name != "首重标准"
                        && colTransferFee.Name != "首重附加重量"
                        && colTransferFee.Name != "半首重"
                        && colTransferFee.Name != "整首重"
                        && colTransferFee.Name != "半续重"
                        && colTransferFee.Name != "整续重")
                    {
                        colTransferFee.ReadOnly = true;
                    }
                }

                // 设置保存按钮为可用状态
                btn_Save.Enabled = true;
            }
            catch (MySqlException MyEx)
            {
                // Because the grids were emptied and Save disabled before the try, an exception
                // here leaves Save disabled even if some rows were already added.
                MessageBox.Show("忽略警告：19001S\n" + MyEx.ToString(), "提示");
            }

            catch (Exception Ex)
            {
                MessageBox.Show("忽略警告：19001X\n" + Ex.ToString(), "提示");
            }

            finally
            {
                // Also runs after the duplicate-name and sequence-number early returns, so the
                // connection is closed on every path.
                cn.Close();

                dsGetCounter.Dispose();
            }
        }

        /// <summary>
        /// 保存目的地：中转费表和价格表
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // 确认是否保存
            if (MessageBox.Show("确定要保存目的地 " + strNewDestination + " 么？", "提示",
                MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                // Declining leaves the grids and Save as they are, so the user can keep editing
                // and confirm again.
                return;
            }

            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);
            // Stays null until BeginTransaction succeeds. The catch blocks test it because a
            // failure in Open leaves nothing to roll back.
            MySqlTransaction tran = null;

            try
            {
                cn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;
                // 两个表格的所有行在一个事务中保存，出错时全部撤销
                tran = cn.BeginTransaction();
                cmd.Transaction = tran;


                // 保存新的价格表数据
                for (int i = 0; i < dataGV_PriceTable.Rows.Count; i++)
                {
                    // The command is reused for each grid row, and its parameters are cleared
                    // first so each INSERT carries only that row's values.
                    cmd.CommandText = "INSERT INTO tb_pricetable (UserID,PriceTableName,Destination,"
                        + "FirstWeightStandard,FirstHalfWeight,FirstWholeWeight,OtherHalfWeight,OtherWholeWeight,"
                        + "StartDate,SeqNo) VALUES (?UserID,?PriceTableName,?Destination,?FirstWeightStandard,?FirstHalfWeight,"
                        + "?FirstWholeWeight,?OtherHalfWeight,?OtherWholeWeight,?StartDate,?SeqNo)";

                    cmd.Parameters.Clear();

                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                    cmd.Parameters.Add("?PriceTableName", dataGV_PriceTable.Rows[i].Cells["价格表名称"].Value);
                    cmd.Parameters.Add("?Destination", dataGV_PriceTable.Rows[i].Cells["目的地"].Value);
                    cmd.Parameters.Add("?FirstWeightStandard", dataGV_PriceTable.Rows[i].Cells["首重标准"].Value);
                    cmd.Parameters.Add("?FirstHalfWeight", dataGV_PriceTable.Rows[i].Cells["半首重"].Value);
                    cmd.Parameters.Add("?FirstWholeWeight", dataGV_PriceTable.Rows[i].Cells["整首重"].Value);
                    cmd.Parameters.Add("?OtherHalfWeight", dataGV_PriceTable.Rows[i].Cells["半续重"].Value);
                    cmd.Parameters.Add("?OtherWholeWeight", dataGV_PriceTable.Rows[i].Cells["整续重"].Value);

                    cmd.Parameters.Add("?StartDate", Cls_Common.GetDBDateTime());
                    // The same nSeqNo goes on every price row here and every transfer-fee row
                    // below. StartDate is read from Cls_Common.GetDBDateTime once per row.
                    cmd.Parameters.Add("?SeqNo", nSeqNo);

                    cmd.ExecuteNonQuery();
                }

                // 保存新的中转费表数据
                for (int i = 0; i < dataGV_TransferFee.Rows.Count; i++)
                {
                    // The grid columns map to differently named table columns: 整首重 to FirstWeight,
                    // 半续重 to HalfWeight and 整续重 to WholeWeight, unlike the FirstWholeWeight and
                    // Other* names in tb_pricetable.
                    cmd.CommandText = "INSERT INTO tb_transferfeetable (UserID,TransferFeeName,"
                        + "SeqNo,Destination,"
                        + "FirstWeightStandard,FreeWeight,FirstHalfWeight,FirstWeight,HalfWeight,WholeWeight,"
                        + "StartDate,IsUsing) VALUES "
                        + "(?UserID,?TransferFeeName,?SeqNo,?Destination,?FirstWeightStandard,?FreeWeight,?FirstHalfWeight,"
                        + "?FirstWeight,?HalfWeight,?WholeWeight,"
                        + "?StartDate,?IsUsing)";

                    cmd.Parameters.Clear();

                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);

                    cmd.Parameters.Add("?TransferFeeName", dataGV_TransferFee.Rows[i].Cells["中转费表名称"].Value);
                    cmd.Parameters.Add("?SeqNo", nSeqNo);
                    cmd.Parameters.Add("?Destination", dataGV_TransferFee.Rows[i].Cells["目的地"].Value);
                    cmd.Parameters.Add("?FirstWeightStandard", dataGV_TransferFee.Rows[i].Cells["首重标准"].Value);
                    cmd.Parameters.Add("?FreeWeight", dataGV_TransferFee.Rows[i].Cells["首重附加重量"].Value);
                    cmd.Parameters.Add("?FirstHalfWeight", dataGV_TransferFee.Rows[i].Cells["半首重"].Value);
                    cmd.Parameters.Add("?FirstWeight", dataGV_TransferFee.Rows[i].Cells["整首重"].Value);
                    cmd.Parameters.Add("?HalfWeight", dataGV_TransferFee.Rows[i].Cells["半续重"].Value);
                    cmd.Parameters.Add("?WholeWeight", dataGV_TransferFee.Rows[i].Cells["整续重"].Value);

                    cmd.Parameters.Add("?StartDate", Cls_Common.GetDBDateTime());
                    // The flag comes from the read-only 正在使用 cell, which Add copied from the
                    // existing table.
                    cmd.Parameters.Add("?IsUsing", dataGV_TransferFee.Rows[i].Cells["正在使用"].Value);

                    cmd.ExecuteNonQuery();
                }

                // Commits only after both loops finish, so an exception in any INSERT of either
                // table undoes the rows already inserted in this save.
                tran.Commit();
                MessageBox.Show("保存成功，重新登录后生效！", "提示");
            }

            catch (MySqlException MyEx)
            {
                // Rollback happens before the message, so no partial destination stays in the
                // database.
                if (tran != null) tran.Rollback();
                MessageBox.Show("忽略警告：19002S\n" + MyEx.ToString(), "提示");
            }

            catch (Exception Ex)
            {
                if (tran != null) tran.Rollback();
                MessageBox.Show("忽略警告：19002X\n" + Ex.ToString(), "提示");
            }

            finally
            {
                cn.Close();

                // Runs after success and failure alike. InitFrm rebuilds both grids empty, so
                // after a failed save the user must press Add again. nSeqNo and strNewDestination
                // keep their old values until the next Add.
                btn_Save.Enabled = false;

                InitFrm();
            }
        }

        private void dataGV_TransferFee_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 当为首重标准和首重附加重量列时 即把所有的全角字符转换为半角字符 并且直接返回
            if (dataGV_TransferFee.Columns[dataGV_TransferFee.CurrentCell.ColumnIndex].Name == "首重标准")
            {
                // Only editable columns raise this event: 首重标准 uses the "重量" mode and 首重附加重量 uses
                // "附加重量", and both return early. The four price columns fall through to "金额"
                // below.
                dataGV_TransferFee.CurrentCell.Value = Cls_Common.QuanJiaoToBanJiao(dataGV_TransferFee.CurrentCell.Value.ToString(), "重量");
                return;
            }
            else if (dataGV_TransferFee.Columns[dataGV_TransferFee.CurrentCell.ColumnIndex].Name == "首重附加重量")
            {
                dataGV_TransferFee.CurrentCell.Value = Cls_Common.QuanJiaoToBanJiao(dataGV_TransferFee.CurrentCell.Value.ToString(), "附加重量");
                return;
            }


            // Reached by 半首重, 整首重, 半续重 and 整续重; the name, destination and 正在使用 columns are
            // read-only and never get here.
            dataGV_TransferFee.CurrentCell.Value = Cls_Common.QuanJiaoToBanJiao(dataGV_TransferFee.CurrentCell.Value.ToString(), "金额");

        }

        private void dataGV_PriceTable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // 当为首重标准列时 即把所有的全角字符转换为半角字符 并且直接返回
            if (dataGV_PriceTable.Columns[dataGV_PriceTable.CurrentCell.ColumnIndex].Name == "首重标准")
            {
                // Same split as the transfer-fee grid, but this grid has no 首重附加重量 column, so 首重标准
                // is the only special case.
                dataGV_PriceTable.CurrentCell.Value = Cls_Common.QuanJiaoToBanJiao(dataGV_PriceTable.CurrentCell.Value.ToString(), "重量");
                return;
            }

            // Covers the four price columns, which are the remaining editable columns after Add.
            dataGV_PriceTable.CurrentCell.Value = Cls_Common.QuanJiaoToBanJiao(dataGV_PriceTable.CurrentCell.Value.ToString(), "金额");

        }

        private void btn_Quit_Click(object sender, EventArgs e)
        {
            // Only an explicit Yes closes the form. A pending, unsaved destination from Add is
            // then dropped.
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            // The box is disabled when empty, so this guard is what stops a query with no
            // selection.
            if (cmb_Destination.Items.Count <= 0)
            {
                MessageBox.Show("没有可以删除的目的地！", "提示");

                return;
            }

            // 删除原有数据（新增的目的地不再可以保存）
            dataGV_TransferFee.Rows.Clear();
            // Unlike Add, the grids are left locked after loading, so rows shown for deletion can
            // be viewed but not edited, and no CellEndEdit fires.
            dataGV_TransferFee.ReadOnly = true;
            dataGV_PriceTable.Rows.Clear();
            dataGV_PriceTable.ReadOnly = true;
            btn_Save.Enabled = false;


            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            DataSet dsGetCounter = new DataSet();

            try
            {
                cn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
              

                // 查询中转费表信息
                cmd.CommandText = "SELECT SeqNo,Destination,FirstWeightStandard,FreeWeight,"
                    + "FirstHalfWeight,FirstWeight,HalfWeight,WholeWeight,StartDate,"
                    + "TransferFeeName,IsUsing FROM tb_transferfeetable WHERE USERID=?USERID AND Destination = ?Destination";

                cmd.Parameters.Clear();

                dsGetCounter.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The match is by name alone, so every row of that destination is loaded, one per
                // transfer-fee table and one per price table, whatever their SeqNo or IsUsing.
                cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);

                da.Fill(dsGetCounter);

                if (dsGetCounter.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsGetCounter.Tables[0].Rows.Count; i++)
                    {
                        dataGV_TransferFee.Rows.Add(dsGetCounter.Tables[0].Rows[i]["TransferFeeName"],
                            dsGetCounter.Tables[0].Rows[i]["Destination"],
                            dsGetCounter.Tables[0].Rows[i]["FirstWeightStandard"],
                            dsGetCounter.Tables[0].Rows[i]["FreeWeight"],
                            dsGetCounter.Tables[0].Rows[i]["FirstHalfWeight"],
                            dsGetCounter.Tables[0].Rows[i]["FirstWeight"],
                            dsGetCounter.Tables[0].Rows[i]["HalfWeight"],
                            dsGetCounter.Tables[0].Rows[i]["WholeWeight"],
                            dsGetCounter.Tables[0].Rows[i]["IsUsing"]);
                    }
                }

                // 查询价格表信息
                cmd.CommandText = "SELECT SeqNo,Destination,FirstWeightStandard,FirstHalfWeight,FirstWholeWeight,"
                    + "OtherHalfWeight,OtherWholeWeight,StartDate,PriceTableName FROM tb_pricetable"
                    + " WHERE USERID=?USERID AND Destination = ?Destination";

                cmd.Parameters.Clear();

                dsGetCounter.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);

                da.Fill(dsGetCounter);

                if (dsGetCounter.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsGetCounter.Tables[0].Rows.Count; i++)
                    {
                        dataGV_PriceTable.Rows.Add(dsGetCounter.Tables[0].Rows[i]["PriceTableName"],
                            dsGetCounter.Tables[0].Rows[i]["Destination"],
                            dsGetCounter.Tables[0].Rows[i]["FirstWeightStandard"],
                            dsGetCounter.Tables[0].Rows[i]["FirstHalfWeight"],
                            dsGetCounter.Tables[0].Rows[i]["FirstWholeWeight"],
                            dsGetCounter.Tables[0].Rows[i]["OtherHalfWeight"],
                            dsGetCounter.Tables[0].Rows[i]["OtherWholeWeight"]);
                    }
                }

                // Delete is enabled only after both queries succeed. Its own finally disables it
                // again after each attempt.
                btn_Delete.Enabled = true;

            }

            catch (MySqlException MyEx)
            {
                MessageBox.Show("忽略警告：19004S\n" + MyEx.ToString(), "提示");
            }

            catch (Exception Ex)
            {
                MessageBox.Show("忽略警告：19004X\n" + Ex.ToString(), "提示");
            }

            finally
            {
                cn.Close();

                dsGetCounter.Dispose();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 切换页面时 清空DataGridView中的数据（新增的目的地需重新新增后保存）
            dataGV_PriceTable.Rows.Clear();
            // Only the rows are cleared. Columns, ReadOnly flags and the state of btn_Delete are
            // left as they were.
            dataGV_TransferFee.Rows.Clear();
            btn_Save.Enabled = false;
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // 确认是否删除
            if (MessageBox.Show("确定要删除自定义目的地 " + Convert.ToString(cmb_Destination.SelectedItem) + " 么？", 
                "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            MySqlConnection cn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                cn.Open();

                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = cn;


                // The three DELETEs run one after another on the same connection. An exception
                // stops the sequence at that point and skips the success message. Each one matches
                // by user and destination name only.
                cmd.CommandText = "DELETE FROM tb_transferfeetable"
                    + " WHERE USERID=?USERID AND Destination = ?Destination";

                cmd.Parameters.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);

                cmd.ExecuteNonQuery();


                cmd.CommandText = "DELETE FROM tb_pricetable"
                    + " WHERE USERID=?USERID AND Destination = ?Destination";

                cmd.Parameters.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);

                cmd.ExecuteNonQuery();


                // tb_steppricetable is not read or written anywhere else in this form, but its
                // rows for the destination are removed as well.
                cmd.CommandText = "DELETE FROM tb_steppricetable"
                    + " WHERE USERID=?USERID AND Destination = ?Destination";

                cmd.Parameters.Clear();

                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);

                cmd.ExecuteNonQuery();


                MessageBox.Show("成功删除中转费表和价格表中的目的地 " + Convert.ToString(cmb_Destination.SelectedItem) + " ！", "提示");
            }

            catch (MySqlException MyEx)
            {
                MessageBox.Show("忽略警告：19005S\n" + MyEx.ToString(), "提示");
            }

            catch (Exception Ex)
            {
                MessageBox.Show("忽略警告：19005X\n" + Ex.ToString(), "提示");
            }

            finally
            {
                // The connection is closed on every path, including after a partial failure.
                cn.Close();

                // Disabling Delete and rerunning InitFrm clears both grids and reloads the
                // destination list, so a removed destination drops out and must be queried again
                // before another delete.
                btn_Delete.Enabled = false;

                // 设置完毕后重新进行初始化
                InitFrm();
            }
        }
    }
}
