/*
 * Lets the user filter the current user's post records by load date, number, customer, salesman,
 * destination, type and remark, shows them with a totals row, exports the listed rows to an .xls
 * workbook and deletes every listed record. InitForm fills the filter combos from the database
 * when the form is built. btn_Query_Click binds the result grid and keeps the sums in the dml
 * fields, and btn_Export_NPOI_Click later writes those sums as its totals row. Deletion runs on
 * bkWorker: btn_Delete_Click starts it and waits in a modal progress dialog held in
 * frmProgressDisplay. DoWork sends the numbers in batches to a stored procedure inside one
 * transaction, and CompleteWork closes the dialog so the click handler can re-run the query. The
 * query, the export and the delete each also insert a line into TB_OperatingLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace PostAccountManagement
{
    public partial class Frm_Account : Form
    {
        /// <summary>
        /// Sums of the last query, kept in fields because the export reuses them for its totals
        /// row. They are reset to 0 right after each fill, so they only match the grid once
        /// btn_Query_Click has run.
        /// </summary>
        private decimal dmlTotalTransferFee;
        private decimal dmlTotalIncome;
        private decimal dmlTotalDividends;
        private decimal dmlTotalInvoice;
        private decimal dmlTotalProfit;
        private decimal dmlTotalWeight;
        /// <summary>
        /// Set by btn_Delete_Click just before ShowDialog and used by ProgessChanged and
        /// CompleteWork. Both of those run on the form's thread only after the dialog starts
        /// pumping messages, so the field is assigned by then.
        /// </summary>
        private Frm_ProgressBarDisplay frmProgressDisplay;

        [DllImport("User32.dll", EntryPoint = "GetWindowThreadProcessId", CharSet = CharSet.Auto)]
        private static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);

        /// <summary>
        /// Its handlers are attached once, by DefineBackWorkFunction. A second RunWorkerAsync while
        /// it is busy would throw, and the modal progress dialog keeps the delete button out of
        /// reach until the work ends.
        /// </summary>
        private BackgroundWorker bkWorker = new BackgroundWorker();

        public Frm_Account()
        {
            // InitForm must follow InitializeComponent because it fills combos and hides a
            // sum-grid column created there. DefineBackWorkFunction runs only here, so each worker
            // handler is attached exactly once.
            InitializeComponent();
            InitForm();
            DefineBackWorkFunction();
        }
        public void InitForm()
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                // The start date defaults to yesterday, while the end picker keeps its default of
                // the current date, so the first query covers two days.
                dateTP_DateFrom.Value = System.DateTime.Now.AddDays(-1);
                // When transfer fees aren't computed, the column stays in the sum grid but is
                // hidden; btn_Query_Click removes the matching column from the result grid.
                if (Cls_Common.nComputeTransferFee == 0)
                {
                    this.dataGV_Sum.Columns["columnTransferFee"].Visible = false;
                }
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);//定义sqlDataAdapter对象
                cmb_Customer.Items.Clear();
                cmd.CommandText = "SELECT distinct(CustomerName) FROM tb_customertable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The first Fill creates Tables[0], and the two later fills reuse that table.
                da.Fill(ds);
                for (int n = 0; n < ds.Tables[0].Rows.Count; n++)
                {
                    cmb_Customer.Items.Add(ds.Tables[0].Rows[n]["CustomerName"]);
                }
                // After loading, index 0 is "全部", which means no filter. Index 1 is an empty
                // string, which btn_Query_Click turns into an equality filter, so choosing it for
                // customers lists only rows whose CustomerName equals ''.
                cmb_Customer.Items.Insert(0, "全部");
                cmb_Customer.Items.Insert(1, "");
                cmb_Customer.SelectedIndex = 0;
                cmb_Salesman.Items.Clear();
                // ds.Clear empties the rows but keeps Tables[0], so the next Fill puts the
                // salesman rows into the same table. Without it, the customer names would be added
                // to the salesman list too.
                ds.Clear();
                cmd.CommandText = "SELECT distinct(SalesmanName) FROM tb_salesmantable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                da.Fill(ds);
                for (int n = 0; n < ds.Tables[0].Rows.Count; n++)
                {
                    cmb_Salesman.Items.Add(ds.Tables[0].Rows[n]["SalesmanName"]);
                }
                cmb_Salesman.Items.Insert(0, "全部");
                cmb_Salesman.Items.Insert(1, "");
                cmb_Salesman.SelectedIndex = 0;
                // Clearing drops the fixed province list set in the designer; only destinations
                // marked IsUsing='1' are offered, in SeqNo order.
                cmb_Destination.Items.Clear();
                ds.Clear();
                cmd.CommandText = "SELECT Destination FROM TB_TransferFeeTable WHERE USERID=?USERID AND IsUsing='1' ORDER BY SeqNo ASC";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                da.Fill(ds);
                for (int n = 0; n < ds.Tables[0].Rows.Count; n++)
                {
                    cmb_Destination.Items.Add(ds.Tables[0].Rows[n]["Destination"]);
                }
                cmb_Destination.Items.Insert(0, "全部");
                cmb_Destination.Items.Insert(1, "");
                cmb_Destination.SelectedIndex = 0;
                // cmb_Type keeps its fixed designer list, where index 0 is "全部".
                cmb_Type.SelectedIndex = 0;
            }
            catch (MySqlException ex)
            {
                // An error doesn't stop the form from opening. MySQL errors show code 04001S and
                // any other error shows 04001X, with the full exception text.
                MessageBox.Show("忽略警告：04001S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：04001X\n" + ex.ToString(), "提示");
            }
            finally
            {
                // finally runs on every path, closing conn even when Open itself failed.
                if (conn != null)
                { conn.Close(); }
                if (ds != null)
                { ds.Dispose(); }
            }
        }

        //退出
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        //查询
        private void btn_Query_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                // Re-enabled in finally on every path, including failures.
                btn_Query.Enabled = false;
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                // For one configured company the DeliverZone column is titled 目的城市, and for every
                // other company 派件网点. The titles matter because later code finds columns by these
                // names.
                if (Cls_Common.strExpressCompany != "韵达")
                {
                    cmd.CommandText = "SELECT LoadTime AS 发件时间,PostNo AS 单号,CompanyWeight AS 重量,Destination AS 目的地,DeliverZone AS 派件网点,CustomerName AS 客户名称,";
                }
                else
                {
                    cmd.CommandText = "SELECT LoadTime AS 发件时间,PostNo AS 单号,CompanyWeight AS 重量,Destination AS 目的地,DeliverZone AS 目的城市,CustomerName AS 客户名称,";
                }
                cmd.CommandText += " Salesman AS 业务员,ActPrice AS 实收价,NetIncome AS 毛利润,Remarks AS 备注,CompanyPrice AS 正价,";
                cmd.CommandText += " Dividends AS 提成,TransferFee AS 中转费,InvoiceFee AS 发票费用,ReleaseTime AS 面单发放时间,PostType AS 面单类型";
                // The range end is exclusive. Picking day 3 to day 5 gives LoadTime >= day 3 00:00
                // and < day 6 00:00, so all of the end day is included and the pickers' time parts
                // are ignored.
                cmd.CommandText += " FROM tb_postitem WHERE UserID=?UserID AND LoadTime>=?LoadTimeStart AND loadTime<?LoadTimeEnd";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LoadTimeStart", dateTP_DateFrom.Value.Date);
                cmd.Parameters.Add("?LoadTimeEnd", dateTP_DateTo.Value.Date.AddDays(1));
                // Each filter below adds an AND clause with a bound parameter only when it is set;
                // "全部" in a combo leaves that field unfiltered.
                if (tb_PostNo.Text.Trim().Length > 0)
                {
                    cmd.CommandText += " AND PostNo=?PostNo";
                    cmd.Parameters.Add("?PostNo", tb_PostNo.Text.Trim());
                }
                if (cmb_Customer.SelectedItem.ToString() != "全部")
                {
                    cmd.CommandText += " AND CustomerName=?CustomerName";
                    cmd.Parameters.Add("?CustomerName", cmb_Customer.SelectedItem);
                }
                if (cmb_Salesman.SelectedItem.ToString() != "全部")
                {
                    cmd.CommandText += " AND Salesman=?Salesman";
                    cmd.Parameters.Add("?Salesman", cmb_Salesman.SelectedItem);
                }
                if (cmb_Destination.SelectedItem.ToString() != "全部")
                {
                    cmd.CommandText += " AND Destination=?Destination";
                    cmd.Parameters.Add("?Destination", cmb_Destination.SelectedItem);
                }
                if (cmb_Type.SelectedItem.ToString() != "全部")
                {
                    cmd.CommandText += " AND PostType=?PostType";
                    cmd.Parameters.Add("?PostType", cmb_Type.SelectedItem);
                }
                if (tb_Remarks.Text.Trim().Length > 0)
                {
                    cmd.CommandText += " AND Remarks like ?Remarks";
                    // The remark text is wrapped in %, so LIKE matches it anywhere in Remarks.
                    cmd.Parameters.Add("?Remarks", "%" + tb_Remarks.Text.Trim() + "%");
                }

                cmd.CommandText += " ORDER BY LoadTime";
                MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                sda.Fill(ds);
                // Binding a new table regenerates the grid's columns. Columns removed at the end
                // of an earlier query therefore come back before the totals loop reads them.
                dataGV_Account.DataSource = ds.Tables[0];
                dmlTotalTransferFee = 0;
                dmlTotalIncome = 0;
                dmlTotalDividends = 0;
                dmlTotalInvoice = 0;
                dmlTotalProfit = 0;
                dmlTotalWeight = 0;
                for (int j = 0; j < dataGV_Account.Rows.Count; j++)//计算总和
                {
                    // Totals are summed from the grid before the columns are removed below. Moving
                    // the 中转费 removal above this loop would make the lookup on the next line fail.
                    // A NULL field counts as 0.
                    dmlTotalIncome += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["实收价"].Value);
                    dmlTotalTransferFee += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["中转费"].Value);
                    dmlTotalDividends += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["提成"].Value);
                    dmlTotalInvoice += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["发票费用"].Value);
                    dmlTotalProfit += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["毛利润"].Value);
                    dmlTotalWeight += Cls_Common.DBValueToDecimal(dataGV_Account.Rows[j].Cells["重量"].Value);
                }
                // The row count goes to the large red label, and DoWork later reads this text for
                // its log entry.
                label_RowNum.Text = dataGV_Account.Rows.Count.ToString();
                dataGV_Sum.Rows.Clear();
                // One row, in the sum grid's column order: the 实收价 total goes under the 运费 header,
                // followed by weight, dividends, invoice, transfer fee and profit. For example,
                // two rows with 实收价 10.5 and 4 give "14.5 元".
                dataGV_Sum.Rows.Add("合计", dataGV_Account.Rows.Count.ToString() + " 件", dmlTotalIncome.ToString() + " 元", dmlTotalWeight.ToString() + " KG", dmlTotalDividends.ToString() + " 元", dmlTotalInvoice.ToString() + " 元", dmlTotalTransferFee.ToString() + " 元", dmlTotalProfit.ToString() + " 元");
                // The column is removed only after the sums are taken, so a removed column still
                // contributes to its stored total.
                if (Cls_Common.nComputeTransferFee == 0)
                {
                    dataGV_Account.Columns.Remove("中转费");
                }
                // The delivery-zone column is kept only for three configured companies. The
                // company that titles it 目的城市 has no 派件网点 column, so it must stay in this list, or
                // Remove would throw for a missing column.
                if (Cls_Common.strExpressCompany != "圆通" && Cls_Common.strExpressCompany != "中通" && Cls_Common.strExpressCompany != "韵达")
                {
                    dataGV_Account.Columns.Remove("派件网点");
                }
                //记录操作日志
                string str = "查询 " + dateTP_DateFrom.Value.Date.ToShortDateString() + " 至 " + dateTP_DateTo.Value.Date.ToShortDateString() + " 的账务！";
                str += "具体条件：单号-" + tb_PostNo.Text.Trim() + ",客户-" + cmb_Customer.SelectedItem.ToString() + ",业务员-" + cmb_Salesman.SelectedItem.ToString() + ",";
                str += "类型-" + cmb_Type.SelectedItem.ToString() + ",目的地-" + cmb_Destination.SelectedItem.ToString() + "。";
                // Reuses the open connection and command after the query. If this insert fails,
                // the grid and sums are already shown and only the error box reports 04002S.
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", System.DateTime.Now);
                cmd.Parameters.Add("?OptForm", "账务统计");
                cmd.Parameters.Add("?OptContent", str);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("忽略警告：04002S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：04002X\n" + ex.ToString(), "提示");
            }
            finally
            {
                // Also restores btn_Query on every path.
                if (conn != null)
                { conn.Close(); }
                if (ds != null)
                { ds.Dispose(); }
                btn_Query.Enabled = true;
            }
        }

        //将DataGrieView设置为单行显示，并显示下标
        private void dataGV_Account_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Cls_Common.SetDataGridView(sender, e, this.dataGV_Account);
        }

        private void tb_PostNo_Leave(object sender, EventArgs e)
        {
            // Runs when focus leaves the box, so the next query uses the trimmed, converted text.
            this.tb_PostNo.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_PostNo.Text.Trim(), "");
        }

        #region NPOI 文件导出
        private void btn_Export_NPOI_Click(object sender, EventArgs e)
        {
            // No rows, whether because nothing was queried yet or the result was empty, means
            // there is nothing to export.
            if (dataGV_Account.Rows.Count == 0)
            {
                MessageBox.Show("请查询要导出的信息！", "提示");
                return;
            }
            btn_Export_NPOI.Enabled = false;
            string strFileName;
            // The timestamp is down to the second. Two exports within the same second produce the
            // same name, and FileMode.Create then overwrites the first file.
            strFileName = "快递小管家导出" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // The folder is not created here. If it is missing, the FileStream constructor throws
            // and the general handler reports 04004X.
            string strFile = @"c:\快递小管家导出文件\" + strFileName + ".xls";
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            FileStream NPOIFile = null;
            try
            {
                int nRowIndex;
                int nColIndex;
                // HSSF writes the binary .xls format, which matches the extension used above.
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet 1");
                //定义单元格样式
                ICellStyle cellStyleBody = book.CreateCellStyle();
                //设置单元格内容的方向
                cellStyleBody.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                cellStyleBody.VerticalAlignment = VerticalAlignment.Center;
                //设置样式(四边框都是黑线)
                cellStyleBody.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                cellStyleBody.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                cellStyleBody.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                cellStyleBody.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                cellStyleBody.TopBorderColor = HSSFColor.Black.Index;
                cellStyleBody.LeftBorderColor = HSSFColor.Black.Index;
                cellStyleBody.RightBorderColor = HSSFColor.Black.Index;
                cellStyleBody.BottomBorderColor = HSSFColor.Black.Index;
                IFont font = book.CreateFont();
                font.FontHeightInPoints = 12;//设置字体大小
                font.FontName = "宋体";
                cellStyleBody.SetFont(font);//将定义的样式加入到WorkBook中
                //设置Sheet默认的行宽
                sheet.DefaultColumnWidth = 10;
                //创建单元格
                ICellStyle cellStyleTitle = book.CreateCellStyle();
                IFont titleFont = book.CreateFont();
                titleFont.FontHeightInPoints = 14;//设置字体大小
                titleFont.FontName = "黑体";
                // CloneStyleFrom copies the body's alignment, borders and font, so the title font
                // and grey fill must be set after it.
                cellStyleTitle.CloneStyleFrom(cellStyleBody);
                cellStyleTitle.SetFont(titleFont);
                cellStyleTitle.FillForegroundColor = HSSFColor.Grey40Percent.Index;
                cellStyleTitle.FillPattern = FillPattern.SolidForeground ;
                // Sheet layout: row 0 holds titles, rows 1..N hold the grid rows, and row N+1
                // holds the totals. Grid column c goes to sheet column c+1 because column 0
                // carries the 1-based row number.
                IRow Row = sheet.CreateRow(0);
                ICell Cell;
                Cell = Row.CreateCell(0);
                Cell.SetCellValue("序号");
                Cell.CellStyle = cellStyleTitle;
                for (nColIndex = 0; nColIndex < dataGV_Account.Columns.Count; nColIndex++)
                {
                    //创建当前行的所有列索引
                    Cell = Row.CreateCell(nColIndex + 1);
                    Cell.SetCellValue(dataGV_Account.Columns[nColIndex].HeaderText);
                    Cell.CellStyle = cellStyleTitle;
                }
                for (nRowIndex = 0; nRowIndex < dataGV_Account.Rows.Count; nRowIndex++)
                {
                    Row = sheet.CreateRow(nRowIndex + 1);
                    //第一列填充序号
                    Cell = Row.CreateCell(0);
                    Cell.SetCellValue(nRowIndex + 1);
                    Cell.CellStyle = cellStyleBody;
                    for (nColIndex = 0; nColIndex < dataGV_Account.Columns.Count; nColIndex++)
                    {
                        Cell = Row.CreateCell(nColIndex + 1);
                        Cell.CellStyle = cellStyleBody;
                        // A null cell (or a NULL from the database) is left as an empty but bordered cell.
                        if (dataGV_Account[nColIndex, nRowIndex].Value != null && dataGV_Account[nColIndex, nRowIndex].Value != DBNull.Value)
                        {
                            // These money and weight columns are written as numbers so spreadsheet
                            // formulas can use them. All other values, dates included, are written
                            // as their ToString text.
                            if (dataGV_Account.Columns[nColIndex].HeaderText == "重量" || dataGV_Account.Columns[nColIndex].HeaderText == "实收价" || dataGV_Account.Columns[nColIndex].HeaderText == "正价" || dataGV_Account.Columns[nColIndex].HeaderText == "毛利润" || dataGV_Account.Columns[nColIndex].HeaderText == "提成" || dataGV_Account.Columns[nColIndex].HeaderText == "中转费" || dataGV_Account.Columns[nColIndex].HeaderText == "发票费用")
                            {
                                Cell.SetCellValue(Convert.ToDouble(dataGV_Account[nColIndex, nRowIndex].Value));
                            }
                            else
                            {
                                Cell.SetCellValue(dataGV_Account[nColIndex, nRowIndex].Value.ToString());
                            }
                        }
                    }
                }
                // With 3 grid rows, the data fills sheet rows 1 to 3 and the totals go in row 4.
                nRowIndex = dataGV_Account.Rows.Count;
                Row = sheet.CreateRow(nRowIndex + 1);
                Cell = Row.CreateCell(0);
                Cell.CellStyle = cellStyleTitle;
                for (nColIndex = 0; nColIndex < dataGV_Account.Columns.Count; nColIndex++)
                {
                    //创建当前行的所有列索引
                    Cell = Row.CreateCell(nColIndex + 1);
                    Cell.CellStyle = cellStyleTitle;
                    // The title text decides what each cell gets. Sums from the dml fields go
                    // under their columns, "合计" goes under 单号, and some columns only get widths.
                    // Widths are in 1/256 of a character: 20*256 is 20 characters, 10*640 is 25
                    // and 12*320 is 15. A column removed from the grid matches no case, so its
                    // total is not written.
                    switch (dataGV_Account.Columns[nColIndex].HeaderText)
                    {
                        case "单号":
                            Cell.SetCellValue("合计");
                            sheet.SetColumnWidth(nColIndex + 1, 20 * 256);
                            break;
                        case "重量":
                            // Converted from decimal to double because SetCellValue takes a double
                            // for numbers.
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalWeight));
                            break;
                        case "实收价":
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalIncome));
                            break;
                        case "毛利润":
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalProfit));
                            break;
                        case "提成":
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalDividends));
                            break;
                        case "中转费":
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalTransferFee));
                            break;
                        case "发票费用":
                            Cell.SetCellValue(Convert.ToDouble(dmlTotalInvoice));
                            break;
                        case "发件时间":
                            sheet.SetColumnWidth(nColIndex + 1, 10 * 640);
                            break;
                        case "客户名称":
                            sheet.SetColumnWidth(nColIndex + 1, 12 * 320);
                            break;
                        case "业务员":
                            sheet.SetColumnWidth(nColIndex + 1, 12 * 320);
                            break;
                        case "面单发放时间":
                            sheet.SetColumnWidth(nColIndex + 1, 10 * 640);
                            break;
                    }
                }
                // FileMode.Create replaces an existing file with the same name.
                NPOIFile = new FileStream(strFile, FileMode.Create);
                book.Write(NPOIFile);
                //记录操作日志
                string strLog;
                strLog = "NPOI导出账务信息!";
                // The log insert comes after the file is written. A database failure here reports
                // 04004S although the file is on disk, and the open prompt is skipped.
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", System.DateTime.Now);
                cmd.Parameters.Add("?OptForm", "账务统计");
                cmd.Parameters.Add("?OptContent", strLog);
                cmd.ExecuteNonQuery();
                // Closed before the prompt so the file is complete and not held open when
                // Cls_Common.GoToWebPage opens it. The Close in finally covers the paths where an exception
                // skipped this one.
                if (NPOIFile != null)
                { NPOIFile.Close(); }
                if (MessageBox.Show("导出文件  " + strFileName + ".xls" + "  已经保存在 C:\\快递小管家导出文件\n打开文件？", "导出成功", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Cls_Common.GoToWebPage(strFile);
                }
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("忽略警告：04004S\n" + ex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：04004X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null)
                { conn.Close(); }
                if (NPOIFile != null)
                { NPOIFile.Close(); }
                // Re-enabled on every path, including the early errors.
                btn_Export_NPOI.Enabled = true;
            }
        }
        #endregion

        private void tb_Remarks_Leave(object sender, EventArgs e)
        {
            // The same conversion as tb_PostNo_Leave, so the LIKE filter uses the converted remark
            // text.
            tb_Remarks.Text = Cls_Common.QuanJiaoToBanJiao(tb_Remarks.Text.Trim(), "");
        }
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (dataGV_Account.Rows.Count <= 0 )
            {
                MessageBox.Show("请先查询要删除的发件信息！", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除列表中的发件信息么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The worker starts before the dialog exists. Its progress and completion events
                // are posted to this thread and run only once ShowDialog pumps messages, by which
                // time frmProgressDisplay is set.
                bkWorker.RunWorkerAsync();
                frmProgressDisplay = new Frm_ProgressBarDisplay();
                frmProgressDisplay.SetProgressDisplay(0,"请稍等，正在删除......1%");
                // ShowDialog blocks until CompleteWork closes the dialog. The re-query then shows
                // what remains for the same filters.
                frmProgressDisplay.ShowDialog();
                btn_Query_Click(sender, e);
            }
        }
        private void DefineBackWorkFunction()
        {
            // This turns off the cross-thread check for every control in the process. DoWork
            // itself reads the list through Invoke, and its message boxes and grid moves also go
            // through Invoke to the form's thread, since under Mono a window may only be used on
            // its own thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Progress reporting must be enabled, or the ReportProgress call in DoWork throws
            // InvalidOperationException.
            bkWorker.WorkerReportsProgress = true;
            bkWorker.WorkerSupportsCancellation = true;
            bkWorker.DoWork += new DoWorkEventHandler(DoWork);
            bkWorker.ProgressChanged += new ProgressChangedEventHandler(ProgessChanged);
            bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CompleteWork);
        }
        /// <summary>
        /// 执行删除
        /// </summary>
        public void DoWork(object sender, DoWorkEventArgs e)
        {
            // strMsg holds one batch: the user ID and a Cls_Common.strFlag separator, then each
            // number followed by the separator. nCount counts the numbers in the current batch.
            string strMsg = "";
            int nCount=0;
            // 列表中的单号及件数在画面的线程上取出
            string[] strPostNos = null;
            string strRowNum = "";
            // The grid and label are read on the form's thread before any database work. This
            // gives the loop a fixed copy that later grid changes can't alter.
            this.Invoke((MethodInvoker)delegate
            {
                strPostNos = new string[dataGV_Account.Rows.Count];
                for (int n = 0; n < strPostNos.Length; n++)
                {
                    strPostNos[n] = dataGV_Account.Rows[n].Cells["单号"].Value.ToString();
                }
                strRowNum = label_RowNum.Text;
            });
            using (MySqlConnection myCon = new MySqlConnection(Cls_Common.strConnection))
            {
                myCon.Open();
                MySqlCommand myCom = new MySqlCommand();
                myCom.Connection = myCon;
                // The batches and the log insert share one transaction. The commit happens only
                // after all of them succeed, and any exception inside the try rolls the
                // transaction back.
                MySqlTransaction myTran = myCon.BeginTransaction();
                myCom.Transaction = myTran;
                try
                {
                    myCom.CommandText = "pdrDeletePost";
                    myCom.CommandType = CommandType.StoredProcedure;
                    strMsg = strMsg + Cls_Common.strUserID + Cls_Common.strFlag;
                    for (int n = 0; n < strPostNos.Length; n++)
                    {
                        strMsg = strMsg + strPostNos[n] + Cls_Common.strFlag ;
                        nCount += 1;
                        // A batch is sent once it passes 40000 characters, or at the last number.
                        // With 3 numbers and a short message only one call is made, with nCount 3.
                        // Afterwards strMsg restarts with the user ID and separator, so every
                        // batch carries it.
                        if (strMsg.Length > 40000 || n == strPostNos.Length-1)
                        {
                            // Moves the grid's current cell to the last row of this batch. Invoke
                            // is synchronous, so the captured n still holds this iteration's
                            // value.
                            this.Invoke((MethodInvoker)delegate { dataGV_Account.CurrentCell = dataGV_Account.Rows[n].Cells[0]; });
                            myCom.Parameters.Clear();
                            myCom.Parameters.Add("@strMsg", MySqlDbType.Text);
                            myCom.Parameters["@strMsg"].Value = strMsg;
                            myCom.Parameters.Add("@nCount", MySqlDbType.Int32);
                            myCom.Parameters["@nCount"].Value = nCount;
                            myCom.ExecuteNonQuery();
                            strMsg = Cls_Common.strUserID + Cls_Common.strFlag;
                            nCount = 0;
                        }
                        // The percent uses integer division: with 3 numbers it reports 33, 66 and
                        // 100.
                        bkWorker.ReportProgress((n + 1) * 100 / strPostNos.Length);
                    }
                    //写日志
                    string strLog = "删除发件信息！---" + strRowNum + " 件。";
                    myCom.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                    // The command was set to call a stored procedure, so its type must go back to
                    // Text before the plain INSERT.
                    myCom.CommandType = CommandType.Text;
                    myCom.Parameters.Clear();
                    myCom.Parameters.Add("?UserID", Cls_Common.strUserID);
                    myCom.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                    myCom.Parameters.Add("?OptTime", System.DateTime.Now);
                    myCom.Parameters.Add("?OptForm", "账务统计");
                    myCom.Parameters.Add("?OptContent", strLog);
                    myCom.ExecuteNonQuery();
                    myTran.Commit();//提交修改
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("删除成功！","提示"); });
                }
                catch (MySqlException ex)
                {
                    // Errors inside the try are handled here and never reach CompleteWork's
                    // e.Error; the worker still completes normally and the dialog closes.
                    myTran.Rollback();
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：04005S\n" + ex.ToString(), "提示"); });
                }
                catch (Exception ex)
                {
                    myTran.Rollback();
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：04005X\n" + ex.ToString(), "提示"); });
                }
            }
        }

        public void ProgessChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the form's thread with the percent passed to ReportProgress; for example, 66
            // updates the dialog to show 66%.
            frmProgressDisplay.SetProgressDisplay(e.ProgressPercentage, "请稍等，正在删除......" + System.Convert.ToString(e.ProgressPercentage) + "%");
        }
        public void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog ends ShowDialog in btn_Delete_Click, which then re-runs the
            // query.
            frmProgressDisplay.Close();
            // DoWork 在 try 之外出错（如连接失败）时
            if (e.Error != null)
            {
                MessageBox.Show("忽略警告：04005X\n" + e.Error.ToString(), "提示");
            }
        }
    }
}
