/*
 * Shows one day's parcel records for the current user with their weight and transfer-fee totals,
 * and writes them to an .xls workbook in one of two layouts. The query handler fills the grid and
 * the two decimal fields. Both export handlers read back from the grid cells rather than the
 * database and take the fee total from the field, so an export reflects the most recent query.
 * After a query or an export has done its work, a row is appended to TB_OperatingLog using the
 * session values held in Cls_Common. Exceptions are caught in each handler and shown in a message
 * box instead of being rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

using NPOI;
using NPOI.HSSF;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

namespace PostAccountManagement
{
    public partial class Frm_TransferFeePrint : Form
    {
        /// <summary>
        /// Sum of 重量 over the rows of the last query; it is only shown in lb_TotalWeight and
        /// neither export writes it.
        /// </summary>
        private decimal dmlTotalWeight;
        /// <summary>
        /// Sum of 中转费 over the rows of the last query. It stays 0 until a query has run and is not
        /// recomputed when exporting, so the workbook total row and the exported cells both come
        /// from the same last query.
        /// </summary>
        private decimal dmlTotalTransferFee;
        public Frm_TransferFeePrint()
        {
            InitializeComponent();

            // Defaults the picker to the day before today; only the date part is used by the query
            // and the file title, so the time of day carried over from Now has no effect.
            dateTP_Date.Value = DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// Loads the picked day's records into the grid, recomputes both totals and the row count
        /// label, then logs the query. The button is disabled for the whole run and re-enabled in
        /// finally, so it comes back even when the query or the log insert throws.
        /// </summary>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            // The totals are fields because the export handlers print dmlTotalTransferFee. They
            // are reset so a new query does not add to the previous one.
            dmlTotalWeight = 0;
            dmlTotalTransferFee = 0;

            DataSet objDs = new DataSet();
            // One connection serves both the SELECT and the log INSERT, and it is closed in
            // finally on every path.
            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                btn_Query.Enabled = false;
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;

                // The aliases become the grid's column names and header texts, and later code
                // finds the weight and fee columns by those exact strings, so renaming an alias
                // here changes both the totals and which columns the exports write as numbers.
                cmd.CommandText = "SELECT PostNo AS 单号,CompanyWeight AS 重量,Destination AS 目的地,TransferFee AS 中转费 " +
                    "FROM tb_postitem WHERE USERID=?USERID " +
                    " AND LoadTime >= ?StartTime" +
                    " AND LoadTime < ?EndTime" +
                    " ORDER BY PostNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The range is half-open on the chosen day: StartTime is 00:00 of that day and
                // EndTime is 00:00 of the next, so every LoadTime within the day matches and a
                // record at midnight of the next day is left for that day's query.
                cmd.Parameters.Add("?StartTime", dateTP_Date.Value.Date);
                cmd.Parameters.Add("?EndTime", dateTP_Date.Value.Date.AddDays(1));
                MySqlDataAdapter objAdapter = new MySqlDataAdapter(cmd);
                objAdapter.Fill(objDs);
                // Binding the first table generates one grid column per alias in SELECT order: 单号,
                // 重量, 目的地, 中转费; the compact export's fixed column widths rely on this order and
                // count.
                dataGV_TransferFee.DataSource = objDs.Tables[0];
                // The grid does not allow the blank new row, so Rows.Count is exactly the number
                // of records returned, and 0 when the day has none.
                label_RowNum.Text = dataGV_TransferFee.Rows.Count.ToString();

                foreach (DataGridViewRow row in dataGV_TransferFee.Rows)
                {
                    // Cells are looked up by the SQL aliases 重量 and 中转费. A NULL weight or fee
                    // counts as 0.
                    dmlTotalWeight += Cls_Common.DBValueToDecimal(row.Cells["重量"].Value);
                    dmlTotalTransferFee += Cls_Common.DBValueToDecimal(row.Cells["中转费"].Value);
                }
                // With no rows both labels show 0, since the fields were reset at the start.
                lb_TotalTransferFee.Text = dmlTotalTransferFee.ToString();
                lb_TotalWeight.Text = dmlTotalWeight.ToString();

                // The log text records the day and the row count; the same command object is
                // reused for the insert after its parameters are cleared.
                string strLogContent = "查询" + dateTP_Date.Value.Date.ToShortDateString() + "的中转费！";
                strLogContent += "共： " + dataGV_TransferFee.Rows.Count.ToString() + "条！";

                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", DateTime.Now);
                cmd.Parameters.Add("?OptForm", "中转费打印");
                cmd.Parameters.Add("?OptContent", strLogContent);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException mye)
            {
                // MySQL errors and all other exceptions are reported with different code prefixes;
                // neither is rethrown, so the form stays open.
                MessageBox.Show("忽略警告：03001S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：03001X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (objDs != null)
                {
                    objDs.Dispose();
                }

                btn_Query.Enabled = true;
            }
        }

        /// <summary>
        /// Hands each painted row, together with this grid, to the shared
        /// Cls_Common.SetDataGridView helper.
        /// </summary>
        private void dataGV_TransferFee_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Cls_Common.SetDataGridView(sender, e, dataGV_TransferFee);
        }

        /// <summary>
        /// Closes the form only after the user confirms; answering No leaves everything as it is.
        /// </summary>
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Writes the wide layout: a merged title row, a header row with a 序号 column put in front,
        /// one sheet row per grid row, and a merged total row. Nothing is exported when the grid is
        /// empty, which covers both no query yet and a query that returned no records.
        /// </summary>
        private void btn_Export_NPOI_Click(object sender, EventArgs e)
        {
            if (dataGV_TransferFee.Rows.Count == 0)
            {
                MessageBox.Show("请先查询要导出日期的中转费！", "提示");

                return;
            }

            string strTitle1 = Cls_Common.strZoneName;
            string strTitle2 = "中转费";

            // The title joins the zone name, the word 中转费 and the picked date in yyyy-MM-dd form;
            // it is used as the sheet title and as the start of the file name.
            string strTitle3 = strTitle1 + strTitle2 + dateTP_Date.Value.Date.ToString("yyyy-MM-dd");
            // The file name adds the export time to the second, so repeated exports of the same
            // day get separate files; FileMode.Create below overwrites a file of the same name.
            // The folder is not created here, so it must already exist or the FileStream
            // constructor throws into the general catch.
            string newFileNamexls = "c:\\快递小管家导出文件\\" + strTitle3 + "---" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            System.IO.FileStream fs = null;

            try
            {
                // The workbook is built entirely in memory and only written to disk once every row
                // and setting is in place.
                HSSFWorkbook book = new HSSFWorkbook();

                ISheet sheet;
                IRow row;
                ICell cell;
                int rowIndex, colIndex;
                // 正文样式
                ICellStyle style = book.CreateCellStyle();
                // 格式对齐方式
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.TopBorderColor = HSSFColor.Black.Index;
                style.LeftBorderColor = HSSFColor.Black.Index;
                style.RightBorderColor = HSSFColor.Black.Index;
                style.BottomBorderColor = HSSFColor.Black.Index;
                // 格式字体
                NPOI.SS.UserModel.IFont font = book.CreateFont();
                font.FontHeightInPoints = 12;
                font.FontName = "宋体";
                style.SetFont(font);

                sheet = book.CreateSheet("Sheet 1");
                // 设置当前工作表默认列宽
                sheet.DefaultColumnWidth = 10;

                // 标题行1
                ICellStyle titleStyle1 = book.CreateCellStyle();

                NPOI.SS.UserModel.IFont titleFont1 = book.CreateFont();
                titleFont1.FontHeightInPoints = 14;
                titleFont1.FontName = "黑体";
                // CloneStyleFrom copies the body style's alignment, borders and font, so the title
                // font and fill are set after the clone; setting them before it would lose them.
                titleStyle1.CloneStyleFrom(style);
                titleStyle1.SetFont(titleFont1);

                titleStyle1.FillForegroundColor = HSSFColor.Grey40Percent.Index;
                titleStyle1.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;

                // 标题行2
                ICellStyle titleStyle2 = book.CreateCellStyle();
                NPOI.SS.UserModel.IFont titleFont2 = book.CreateFont();
                titleFont2.FontHeightInPoints = 18;
                titleFont2.FontName = "黑体";
                titleStyle2.CloneStyleFrom(style);
                titleStyle2.SetFont(titleFont2);
                titleStyle2.FillForegroundColor = HSSFColor.Grey25Percent.Index;
                titleStyle2.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;

                // 第1行
                row = sheet.CreateRow(0);                              
                cell = row.CreateCell(0);
                cell.SetCellValue(strTitle3);
                cell.CellStyle = titleStyle2;
                // Grid column count plus the 序号 column: with the four query columns the title
                // spans sheet columns 0 to 4. Each cell in the span gets the title style so the
                // merged region shows fill and borders across its full width, while only cell 0
                // holds the text.
                for (colIndex = 0; colIndex < dataGV_TransferFee.Columns.Count; colIndex++)
                {
                    cell = row.CreateCell(colIndex + 1);
                    cell.CellStyle = titleStyle2;
                }
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, dataGV_TransferFee.Columns.Count));
                
                // 第2行
                row = sheet.CreateRow(1);                
                cell = row.CreateCell(0);                
                cell.SetCellValue("序号");
                cell.CellStyle = titleStyle1;               
                // Header texts are copied from the grid, so the sheet headers are the SQL aliases.
                for (colIndex = 0; colIndex < dataGV_TransferFee.Columns.Count; colIndex++)
                {
                    cell = row.CreateCell(colIndex + 1);                    
                    cell.SetCellValue(dataGV_TransferFee.Columns[colIndex].HeaderText);
                    cell.CellStyle = titleStyle1;                    
                }

                // Data starts at sheet row 2 after the two title rows; grid row i goes to sheet
                // row i+2 and its 序号 is i+1.
                for (rowIndex = 0; rowIndex < dataGV_TransferFee.Rows.Count; rowIndex++)
                {
                    row = sheet.CreateRow(rowIndex + 2);
                    cell = row.CreateCell(0);                    
                    cell.SetCellValue(rowIndex + 1);
                    cell.CellStyle = style;
                    for (colIndex = 0; colIndex < dataGV_TransferFee.Columns.Count; colIndex++)
                    {
                        cell = row.CreateCell(colIndex + 1);                        
                        cell.CellStyle = style;
                        // Null or DBNull values leave the cell styled but empty.
                        if (dataGV_TransferFee[colIndex, rowIndex].Value != null && dataGV_TransferFee[colIndex, rowIndex].Value != DBNull.Value)
                        {
                            // Weight and fee are stored as numeric cells; every other column,
                            // including 单号, is written as its text form.
                            if (dataGV_TransferFee.Columns[colIndex].HeaderText == "重量" ||
                                dataGV_TransferFee.Columns[colIndex].HeaderText == "中转费")
                            {
                                cell.SetCellValue(Convert.ToDouble(dataGV_TransferFee[colIndex, rowIndex].Value));
                            }
                            else
                            {
                                cell.SetCellValue(dataGV_TransferFee[colIndex, rowIndex].Value.ToString());
                            }
                        }
                    }
                }

                int intRow = dataGV_TransferFee.Rows.Count;
                // The total row follows the last data row: with 10 grid rows the data fills sheet
                // rows 2 to 11 and the total goes on row 12, merged across the same span as the
                // title.
                row = sheet.CreateRow(intRow + 2);
                for (colIndex = 0; colIndex < dataGV_TransferFee.Columns.Count + 1; colIndex++)
                {
                    cell = row.CreateCell(colIndex);
                    cell.CellStyle = titleStyle1;
                }
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(intRow + 2, intRow + 2, 0, dataGV_TransferFee.Columns.Count));
                cell = row.GetCell(0);
                // The total comes from dmlTotalTransferFee as summed by the last query, not from
                // the cells written above.
                cell.SetCellValue("中转费合计： " + dmlTotalTransferFee + " 元");

                // 设置当前工作表默认列宽
                sheet.DefaultColumnWidth = 15;
                // 设置第一列和第二列的宽度
                sheet.SetColumnWidth(0, 2560);
                // Widths are in 1/256 of a character: 2560 makes 序号 10 characters wide and 5120
                // makes the first grid column 20. The default of 15 set just above replaces the
                // earlier 10 for all other columns.
                sheet.SetColumnWidth(1, 5120);

                // 设置页边距：上，页眉，页脚，下
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.TopMargin, 0.8);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.HeaderMargin, 0.4);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.FooterMargin, 0.4);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.BottomMargin, 0.8);

                //页眉页脚
                sheet.Header.Right = "快递小管家";
                // Page and NumPages are header/footer codes that the spreadsheet replaces with the
                // current page number and the page count when printing.
                sheet.Footer.Center = "第 " + NPOI.HSSF.UserModel.HeaderFooter.Page + " 页/共 " + NPOI.HSSF.UserModel.HeaderFooter.NumPages + " 页";
                // 水平居中
                sheet.HorizontallyCenter = true;

                sheet.FitToPage = false;

                // The workbook is written before the log insert, so a failing insert still leaves
                // the file on disk and only the success prompt is skipped.
                fs = new System.IO.FileStream(newFileNamexls, System.IO.FileMode.Create);                
                book.Write(fs);

                                
                // The connection is opened only now, so a database outage cannot stop the file
                // from being written; it only leads to the error message.
                string strLogContent = "NPOI导出中转费，宽松版！";
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", DateTime.Now);
                cmd.Parameters.Add("?OptForm", "中转费打印");
                cmd.Parameters.Add("?OptContent", strLogContent);
                cmd.ExecuteNonQuery();
                
                // The stream is closed before the prompt so the finished file is no longer held by
                // this process when it is handed on to be opened; closing it again in finally has
                // no further effect.
                if (fs != null)
                {
                    fs.Close();
                }

                if (MessageBox.Show("导出文件  " + strTitle3 + ".xls  已经保存在 C:\\快递小管家导出文件\n打开文件？", "导出成功",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Cls_Common.GoToWebPage with a file path opens it in the program the system
                    // associates with .xls.
                    Cls_Common.GoToWebPage(newFileNamexls);
                }
            }
            catch (MySqlException mye)
            {
                MessageBox.Show("忽略警告：03004S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：03004X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// Writes the compact layout: the grid rows are split into two halves printed side by side,
        /// each with its own 序号 and copy of the grid columns, separated by an empty column, with
        /// one merged title row and one merged total row across the full width. The empty-grid
        /// check, styles, file name and log entry follow the wide export.
        /// </summary>
        private void btn_ExportSmall_NPOI_Click(object sender, EventArgs e)
        {
            if (dataGV_TransferFee.Rows.Count == 0)
            {
                MessageBox.Show("请先查询要导出日期的中转费！", "提示");

                return;
            }

            string strTitle1 = Cls_Common.strZoneName;
            string strTitle2 = "中转费";

            string strTitle3 = strTitle1 + strTitle2 + dateTP_Date.Value.Date.ToString("yyyy-MM-dd");
            string newFileNamexls = "c:\\快递小管家导出文件\\" + strTitle3 + "---" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            System.IO.FileStream fs = null;

            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet;

                int colCount = dataGV_TransferFee.Columns.Count;
                int rowCount = dataGV_TransferFee.Rows.Count;
                // iSplit is the left half's row count, rounded up: 7 rows give ceil(3.5) = 4, so
                // rows 1 to 4 go left and 5 to 7 go right; 8 rows give 4 and 4. Rounding up keeps
                // the right half no longer than the left, which the right-side loop relies on.
                int iSplit = Convert.ToInt32(Math.Ceiling(Convert.ToDecimal(dataGV_TransferFee.RowCount) / 2));
                
                IRow row;
                ICell cell;
                int rowIndex, colIndex;
                // 正文样式
                ICellStyle style = book.CreateCellStyle();
                // 格式对齐方式
                style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                style.VerticalAlignment = NPOI.SS.UserModel.VerticalAlignment.Center;
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.TopBorderColor = HSSFColor.Black.Index;
                style.LeftBorderColor = HSSFColor.Black.Index;
                style.RightBorderColor = HSSFColor.Black.Index;
                style.BottomBorderColor = HSSFColor.Black.Index;
                // 格式字体
                NPOI.SS.UserModel.IFont font = book.CreateFont();
                font.FontHeightInPoints = 12;
                font.FontName = "宋体";
                style.SetFont(font);
                
                sheet = book.CreateSheet("Sheet 1");
                // 设置当前工作表默认列宽
                sheet.DefaultColumnWidth = 10;

                // 标题行1
                ICellStyle titleStyle1 = book.CreateCellStyle();                
                NPOI.SS.UserModel.IFont titleFont1 = book.CreateFont();
                titleFont1.FontHeightInPoints = 14;
                titleFont1.FontName = "黑体";
                titleStyle1.CloneStyleFrom(style);
                titleStyle1.SetFont(titleFont1);

                titleStyle1.FillForegroundColor = HSSFColor.Grey40Percent.Index;
                titleStyle1.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;
                
                // 标题行2
                ICellStyle titleStyle2 = book.CreateCellStyle();                
                NPOI.SS.UserModel.IFont titleFont2 = book.CreateFont();
                titleFont2.FontHeightInPoints = 18;
                titleFont2.FontName = "黑体";
                titleStyle2.CloneStyleFrom(style);
                titleStyle2.SetFont(titleFont2);

                titleStyle2.FillForegroundColor = HSSFColor.Grey25Percent.Index;
                titleStyle2.FillPattern = NPOI.SS.UserModel.FillPattern.SolidForeground;

                // 第1行 此行写标题
                row = sheet.CreateRow(0);
                // The full width is 2*colCount + 3 cells: 序号 plus colCount on the left, one
                // separator, then 序号 plus colCount on the right. With four grid columns that is 11
                // cells, columns 0 to 10, the span merged below.
                for (colIndex = 0; colIndex < 2 * colCount + 3; colIndex++)
                {
                    cell = row.CreateCell(colIndex);                    
                    cell.CellStyle = titleStyle2;
                }
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, 2 * colCount + 2));
                cell = row.GetCell(0);
                cell.SetCellValue(strTitle3);
                                
                // 第2行 此行写字段
                row = sheet.CreateRow(1);
                cell = row.CreateCell(0);
                
                cell.SetCellValue("序号");
                cell.CellStyle = titleStyle1;
                
                for (colIndex = 0; colIndex < colCount; colIndex++)
                {
                    cell = row.CreateCell(colIndex + 1);
                    
                    cell.SetCellValue(dataGV_TransferFee.Columns[colIndex].HeaderText);
                    cell.CellStyle = titleStyle1;
                    
                }
                
                // Column colCount+1 is the separator; it gets an empty string and keeps the
                // default style, so it carries none of the borders or fill of the header cells.
                cell = row.CreateCell(colCount + 1);
               
                cell.SetCellValue("");
                
                // The right half repeats the header: 序号 at colCount+2 and the grid columns from
                // colCount+3 on, for example column 6 and columns 7 to 10 with four grid columns.
                cell = row.CreateCell(colCount + 2);
                cell.CellStyle = titleStyle1;               
                cell.SetCellValue("序号");
                for (colIndex = 0; colIndex < colCount; colIndex++)
                {
                
                    cell = row.CreateCell(colIndex + colCount + 3);
                   
                    cell.SetCellValue(dataGV_TransferFee.Columns[colIndex].HeaderText);
                    cell.CellStyle = titleStyle1;

                }
                
                // 输入主体数据
                for (rowIndex = 0; rowIndex < iSplit; rowIndex++)
                {                    
                    // The left loop creates every body row; grid row i goes to sheet row i+2 with
                    // 序号 i+1, as in the wide export.
                    row = sheet.CreateRow(rowIndex + 2);

                    // 左部
                    cell = row.CreateCell(0);
                   
                    cell.SetCellValue(rowIndex + 1);
                    cell.CellStyle = style;

                    for (colIndex = 0; colIndex < colCount; colIndex++)
                    {
                        cell = row.CreateCell(colIndex + 1);
                       
                        cell.CellStyle = style;
                        
                        if (dataGV_TransferFee[colIndex, rowIndex].Value != null && dataGV_TransferFee[colIndex, rowIndex].Value != DBNull.Value)
                        {
                            if (dataGV_TransferFee.Columns[colIndex].HeaderText == "重量" ||
                                dataGV_TransferFee.Columns[colIndex].HeaderText == "中转费")
                            {
                                cell.SetCellValue(Convert.ToDouble(dataGV_TransferFee[colIndex, rowIndex].Value));
                            }
                            else
                            {
                                cell.SetCellValue(dataGV_TransferFee[colIndex, rowIndex].Value.ToString());
                            }
                        }

                    }
                    cell = row.CreateCell(colCount + 1);
                   
                    // 中间分割列
                    cell.SetCellValue("");
                   
                }


                // rowCount - iSplit is the right half's size, never more than iSplit, so GetRow
                // always finds a row the left loop created. Right item k is grid row k+iSplit
                // numbered k+iSplit+1; with 7 rows, grid rows 4 to 6 land on sheet rows 2 to 4
                // numbered 5 to 7, and sheet row 5 has no right-side cells.
                for (rowIndex = 0; rowIndex < rowCount - iSplit; rowIndex++)
                {                    
                    // 右边部分
                    row = sheet.GetRow(rowIndex + 2);
                                        
                    cell = row.CreateCell(colCount + 2);
                  
                    cell.SetCellValue(rowIndex + iSplit + 1);
                    cell.CellStyle = style;

                    for (colIndex = 0; colIndex < colCount; colIndex++)
                    {
                        cell = row.CreateCell(colIndex + colCount + 3);
                        
                        cell.CellStyle = style;                        
                        
                        if (dataGV_TransferFee[colIndex, rowIndex + iSplit].Value != null && dataGV_TransferFee[colIndex, rowIndex + iSplit].Value != DBNull.Value)
                        {
                            if (dataGV_TransferFee.Columns[colIndex].HeaderText == "重量" ||
                                dataGV_TransferFee.Columns[colIndex].HeaderText == "中转费")
                            {
                                cell.SetCellValue(Convert.ToDouble(dataGV_TransferFee[colIndex, rowIndex + iSplit].Value));
                            }
                            else
                            {
                                cell.SetCellValue(dataGV_TransferFee[colIndex, rowIndex + iSplit].Value.ToString());
                            }
                        }                        
                    }
                }
                                              
                // The total row sits right after the longer left half, at sheet row iSplit+2; with
                // 7 rows that is row 6.
                row = sheet.CreateRow(iSplit + 2);
                for (colIndex = 0; colIndex < colCount * 2 + 3; colIndex++)
                {
                    cell = row.CreateCell(colIndex);
                   
                    cell.CellStyle = titleStyle1;
                    
                }
                
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(iSplit + 2, iSplit + 2, 0, 2 * colCount + 2));
                cell = row.GetCell(0);
                
                cell.SetCellValue("中转费合计： " + dmlTotalTransferFee + " 元");
               
                                                         
                // 设置两边单号列和中间分割列的宽度
                sheet.SetColumnWidth(1, 4352);
                // These widths assume the four query columns: columns 1 and 7 are the 单号 columns
                // of the two halves, each 17 characters wide (4352/256).
                sheet.SetColumnWidth(7, 4352);
                // Column 5 is the separator at 3 characters (768/256); all remaining columns use
                // the default width of 7 set next.
                sheet.SetColumnWidth(5, 768);

                // 设置当前工作表默认列宽
                sheet.DefaultColumnWidth = 7;
                // 设置页边距：上，页眉，页脚，下，左，右
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.TopMargin, 0.8);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.HeaderMargin, 0.4);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.FooterMargin, 0.4);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.BottomMargin, 0.8);
                // Left and right margins are set only in this layout, leaving more printable width
                // for its double-width rows.
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.LeftMargin, 0.2);
                sheet.SetMargin(NPOI.SS.UserModel.MarginType.RightMargin, 0.2);

                //页眉页脚
                sheet.Header.Right = "快递小管家";
                sheet.Footer.Center = "第 " + NPOI.HSSF.UserModel.HeaderFooter.Page + " 页/共 " + NPOI.HSSF.UserModel.HeaderFooter.NumPages + " 页";
                // 水平居中
                sheet.HorizontallyCenter = true;

                sheet.FitToPage = false;

                // As in the wide export, the file is written before the log insert, so a database
                // error after this point still leaves the exported file in place.
                fs = new System.IO.FileStream(newFileNamexls, System.IO.FileMode.Create);
                book.Write(fs);

                // 增加日志
                string strLogContent = "NPOI导出中转费，紧凑版！";
                // The log entry differs from the wide export only in its OptContent text.
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", DateTime.Now);
                cmd.Parameters.Add("?OptForm", "中转费打印");
                cmd.Parameters.Add("?OptContent", strLogContent);
                cmd.ExecuteNonQuery();
                
                if (fs != null)
                {
                    fs.Close();
                }

                if (MessageBox.Show("导出文件  " + strTitle3 + ".xls  已经保存在 C:\\快递小管家导出文件\n打开文件？", "导出成功",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Cls_Common.GoToWebPage(newFileNamexls);
                }
            }
            catch (MySqlException mye)
            {
                // Both catches use the same message codes as the wide export, so an error message
                // does not tell which layout was being written.
                MessageBox.Show("忽略警告：03004S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：03004X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }

                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
    }
}
