/*
 * Runs the dispatch-entry form. It loads the customer, salesman and destination lists, imports a
 * carrier spreadsheet into the grid, lets the user correct single rows, and saves flagged rows to
 * the database. The grid rows are the shared state. Their hidden columnNeedSave cell decides which
 * rows the fit, compute and save jobs send, and their hidden columnRemainRowsNum cell feeds the
 * red counter. Import starts the fit job, btn_AutoProcess starts the compute job and btn_Save
 * starts the save job, all on one BackgroundWorker, with strBackProgressName naming the job. Each
 * job shows a modal progress form that CompleteWork closes; for fit and compute it also reloads
 * the grid from tb_temp.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Media;
using System.IO;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using NPOI.SS.UserModel;

namespace PostAccountManagement
{
    public partial class Frm_DataInput : Form
    {
        private SoundPlayer soundP = null;
        /// <summary>
        /// Path of the spreadsheet last picked in either import dialog. Each import sets it from
        /// its own file dialog before opening the file.
        /// </summary>
        private string strExcel;
        /// <summary>
        /// Names the job the shared worker runs: "SAVE", "AUTOFIT" or "COMPUTE". It must be set
        /// before RunWorkerAsync, because DoWork, ProgessChanged and CompleteWork all branch on it.
        /// Any other value makes DoWork do nothing.
        /// </summary>
        private string strBackProgressName;
        /// <summary>
        /// Set by SaveAndDisplayProgress only after its transaction commits. btn_Save reads it
        /// after the progress dialog closes to decide whether to clear the grid. It is reset to
        /// false before each save, so an earlier success does not carry over.
        /// </summary>
        private bool bSaveComplete = false;
        /// <summary>
        /// Reset by every spreadsheet import and set when the user agrees to drop 10-character post
        /// numbers. AutoFIt reads it, and that job starts right after the prompt.
        /// </summary>
        private bool bClearTenNumPostZTO = false;
        /// <summary>
        /// Modal progress window of the current job. A new one is created for each run, and
        /// CompleteWork closes it, which ends the ShowDialog call in the handler that started the
        /// run.
        /// </summary>
        private Frm_ProgressBarDisplay frmProgressDisplay;
        /// <summary>
        /// Grid index of the row that btn_Modify and TotalCompute_After20140910 act on, or -1 for
        /// none. Every step that clears the grid or removes rows resets it, because row indexes
        /// shift.
        /// </summary>
        private int nSelectRowNo = -1;
        /// <summary>
        /// Sum of the columnRemainRowsNum cells over all rows. ShowRowsNum recomputes it and shows
        /// it in label_RemainNo.
        /// </summary>
        private int nRemainRowNum = 0;
        /// <summary>
        /// One worker serves all three jobs, and its handlers are attached once in
        /// DefineBackWorkFunction. It cannot be started again while a job runs; the modal progress
        /// dialog keeps this form's buttons out of reach meanwhile.
        /// </summary>
        private BackgroundWorker bkWorker = new BackgroundWorker();
        private DataSet dsetTransferFee;
        /// <summary>
        /// InitializeComponent must run first, because InitForm reads and fills the designer's
        /// controls and columns. DefineBackWorkFunction then wires the worker before any button can
        /// start it.
        /// </summary>
        public Frm_DataInput()
        {
            InitializeComponent();
            InitForm();
            DefineBackWorkFunction();
        }
        /// <summary>
        /// Sets carrier-dependent buttons and columns, then fills the customer, salesman and
        /// destination lists for the logged-in user and picks default selections. A database error
        /// is shown in a message box, and the form still opens with whatever lists were filled
        /// before the error.
        /// </summary>
        public void InitForm()
        {
            //如果是圆通快递糖助记忆中客户名称，则显示该按钮
            if (Cls_Common.strExpressCompany == "圆通" || Cls_Common.strExpressCompany == "中通")
            {
                // The spreadsheet-customer import button is hidden by the designer. Only these two
                // carrier values show it.
                this.btn_YTOFitZiKeCustomer.Visible = true;
            }
            //如果是韵达快递显示该按钮
            if (Cls_Common.strExpressCompany == "韵达")
            {
                // Both buttons share one slot. For this carrier value the other button stays
                // hidden, so this one is moved to its place.
                this.btn_YDCustomer.Location = this.btn_YTOFitZiKeCustomer.Location;
                this.btn_YDCustomer.Visible = true;
            }
            DataSet myset = new DataSet();
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                #region
                //不计算中转费时隐藏中转费列
                if (Cls_Common.nComputeTransferFee == 0)
                {
                    // When transfer fees are off, TotalCompute_After20140910 also skips the fee
                    // and writes 0, so this column only ever holds zeros.
                    this.dataGV_DataInput.Columns["ColumnTransferFee"].Visible = false;
                }
                //更改目的地显示
                if (Cls_Common.strExpressCompany != "圆通" && Cls_Common.strExpressCompany != "中通" && Cls_Common.strExpressCompany != "韵达")
                {
                    // Carriers outside the three that read a destination or outlet column from
                    // their sheet put an empty string in columnInputDestination, so the column is
                    // hidden for them.
                    dataGV_DataInput.Columns["columnInputDestination"].Visible = false;
                }
                if (Cls_Common.strExpressCompany == "韵达")
                {
                    // For this carrier the column holds the destination city read from the sheet,
                    // so only its header text changes.
                    dataGV_DataInput.Columns["columnInputDestination"].HeaderText = "目的城市";
                }
                con.Open();
                //加载时只加载与登陆用户有关联的客户
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                #region 客户名称

                cmb_Customer.Items.Clear();
                // distinct collapses repeated customer names, and the list follows SeqNo order.
                cmd.CommandText = "SELECT distinct(CustomerName) FROM tb_customertable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // The first Fill adds a table to myset. Later Fill calls reuse Tables[0], which is
                // why each query below empties myset first.
                adapter.Fill(myset);
                for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                {
                    cmb_Customer.Items.Add(myset.Tables[0].Rows[i]["CustomerName"]);
                }
                #endregion

                #region 业务员
                cmb_Salesman.Items.Clear();
                // Clear drops the customer rows, so the loop below sees only salesman rows. The
                // CustomerName column stays in the schema but is not read.
                myset.Clear();
                //只加载业务员信息中与客户有关联的业务员
                cmd.CommandText = "SELECT distinct(SalesmanName) FROM tb_salesmantable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                adapter.Fill(myset);
                for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                {
                    cmb_Salesman.Items.Add(myset.Tables[0].Rows[i]["SalesmanName"]);
                }
                if (cmb_Salesman.Items.Count > 0)
                {
                    cmb_Salesman.SelectedIndex = 0;
                }
                // 业务员读入后再选客户，以带出该客户的业务员
                if (cmb_Customer.Items.Count > 0)
                {
                    cmb_Customer.SelectedIndex = 0;
                }
                #endregion

                #region 目的地
                cmb_Destination.Items.Clear();
                myset.Clear();
                // Only destinations marked IsUsing='1' in the transfer-fee table are listed. They
                // replace the fixed list the designer put in the combo.
                cmd.CommandText = "SELECT Destination FROM TB_TransferFeeTable WHERE USERID=?USERID AND IsUsing='1' ORDER BY SeqNo ASC";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                adapter.Fill(myset);
                for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                {
                    cmb_Destination.Items.Add(myset.Tables[0].Rows[i]["Destination"]);
                }
                if (cmb_Destination.Items.Count > 0)
                {
                    cmb_Destination.SelectedIndex = 0;
                }
                #endregion Destination
                // Index 0 of cmb_ActPrice is "0", which TotalCompute_After20140910 treats as "no
                // price given" and replaces with the standard price.
                cmb_Type.SelectedIndex = 0;
                cmb_ActPrice.SelectedIndex = 0;

                // Authority level 2 hides the four money columns. The values are still computed
                // and sent by the save, just not shown.
                if (Cls_Common.nAuthority == 2)//一般员工 
                {
                    this.dataGV_DataInput.Columns["ColumnNetIncome"].Visible = false;//净利润
                    this.dataGV_DataInput.Columns["ColumnDividends"].Visible = false;//提成
                    this.dataGV_DataInput.Columns["ColumnInvoiceFee"].Visible = false;//发票
                    this.dataGV_DataInput.Columns["ColumnTransferFee"].Visible = false;//中转费
                }
                //运单号的输入法状态
                tb_PostNo.ImeMode = ImeMode.KatakanaHalf;
                #endregion
            }
            catch (MySqlException mye)
            {
                // The code tells which handler failed, with S for MySQL errors and X for any other
                // exception. The full exception text follows.
                MessageBox.Show("忽略警告：01001S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01001X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
                if (myset != null)
                {
                    myset.Dispose();
                }
            }
        }

        /// <summary>
        /// 异步执行的回调函数
        /// </summary>
        private void DefineBackWorkFunction()
        {
            // Turns off the check that throws when a control is used from a thread other than its
            // creator. The three worker jobs read dataGV_DataInput cells directly on the worker
            // thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            //后台处理中的消息框及表格的改动经 Invoke 在画面的线程上执行（Mono 下画面只能在其线程上操作）
            //允许异步报告当前进度
            bkWorker.WorkerReportsProgress = true;
            //允许异步中途取消当前操作
            bkWorker.WorkerSupportsCancellation = true;
            //定义需要异步执行的函数
            bkWorker.DoWork += new DoWorkEventHandler(this.DoWork);
            //定义异步进度更改时调用的函数
            bkWorker.ProgressChanged += new ProgressChangedEventHandler(this.ProgessChanged);
            //定义异步完成时调用的函数
            bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.CompleteWork);
        }

        /// <summary>
        /// Runs on a pool thread and dispatches on strBackProgressName. Each job reports its
        /// outcome through e.Cancel or bSaveComplete rather than e.Result. An exception that
        /// escapes a job reaches CompleteWork as e.Error.
        /// </summary>
        public void DoWork(object sender, DoWorkEventArgs e)
        {
            //保存发件信息
            if (this.strBackProgressName == "SAVE")
            {
                this.SaveAndDisplayProgress(bkWorker, e);
            }
            else if (this.strBackProgressName == "AUTOFIT")
            {
                this.AutoFIt(bkWorker, e);
            }
            else if (this.strBackProgressName == "COMPUTE")
            {
                this.AutoCompute(bkWorker, e);
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call. It only rewrites the dialog's bar
        /// and text with the percentage the job computed as (i + 1) * 100 / row count. Example:
        /// with 3 rows the steps are 33, 66 and 100.
        /// </summary>
        public void ProgessChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.strBackProgressName == "SAVE")
            {
                frmProgressDisplay.SetProgressDisplay(e.ProgressPercentage, "请稍等，正在保存......" + Convert.ToString(e.ProgressPercentage) + "%");
            }
            if (this.strBackProgressName == "AUTOFIT")
            {
                frmProgressDisplay.SetProgressDisplay(e.ProgressPercentage, "请稍等，正在匹配目的地，面单登记的客户，......" + Convert.ToString(e.ProgressPercentage) + "%");
            }
            if (this.strBackProgressName == "COMPUTE")
            {
                frmProgressDisplay.SetProgressDisplay(e.ProgressPercentage, "请稍等，正在自动计算......" + Convert.ToString(e.ProgressPercentage) + "%");
            }
        }

        /// <summary>
        /// Runs on the UI thread after the job ends. Closing the dialog ends the modal loop of the
        /// ShowDialog call that started the job, so that handler resumes once this method returns.
        /// Any message boxes shown here therefore appear before it resumes.
        /// </summary>
        public void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            frmProgressDisplay.Close();
            // 后台处理在 try 之外出错（如连接失败）时提示，表格保持原样
            if (e.Error != null)
            {
                MessageBox.Show("忽略警告：01014X\n" + e.Error.ToString(), "提示");
                return;
            }
            // A save run leaves the grid alone here. btn_Save clears it only when bSaveComplete is
            // true. A fit or compute run that failed (its worker set e.Cancel and rolled back its
            // tb_temp rows) leaves it alone too, so no imported row is lost.
            if ((this.strBackProgressName == "AUTOFIT" || this.strBackProgressName == "COMPUTE") && !e.Cancelled)
            {
                DataSet myset = new DataSet();
                MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
                try
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = con;
                    MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                    nSelectRowNo = -1;
                    // The grid is rebuilt from tb_temp, so nSelectRowNo is reset first: old
                    // indexes would point at different rows.
                    dataGV_DataInput.Rows.Clear();
                    // tb_temp holds the rows the fit or compute procedure left for this user. They
                    // are read back here and deleted right after.
                    cmd.CommandText = "SELECT PostNo,LoadTime,CompanyWeight,Destination,DeliverZone,ActPrice,CustomerName,Salesman,PostType,CompanyPrice,Dividends,ReleaseTime,TransferFee,InvoiceFee,NetIncome,ModifiedFlag,Remarks FROM tb_temp WHERE USERID=?USERID ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    adapter.Fill(myset);
                    for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                    {
                        // Values are positional and must follow the designer's column order.
                        // DeliverZone goes to columnInputDestination, ModifiedFlag to
                        // columnRemainRowsNum, and the trailing 1 flags every reloaded row for
                        // saving.
                        this.dataGV_DataInput.Rows.Add(myset.Tables[0].Rows[i]["PostNo"],
                                                        myset.Tables[0].Rows[i]["CompanyWeight"],
                                                        myset.Tables[0].Rows[i]["Destination"],
                                                        myset.Tables[0].Rows[i]["DeliverZone"],
                                                        myset.Tables[0].Rows[i]["CustomerName"],
                                                        myset.Tables[0].Rows[i]["Salesman"],
                                                        myset.Tables[0].Rows[i]["ActPrice"],
                                                        myset.Tables[0].Rows[i]["CompanyPrice"],
                                                        myset.Tables[0].Rows[i]["Remarks"],
                                                        myset.Tables[0].Rows[i]["LoadTime"],
                                                        myset.Tables[0].Rows[i]["ReleaseTime"],
                                                        myset.Tables[0].Rows[i]["Dividends"],
                                                        myset.Tables[0].Rows[i]["TransferFee"],
                                                        myset.Tables[0].Rows[i]["InvoiceFee"],
                                                        myset.Tables[0].Rows[i]["NetIncome"],
                                                        myset.Tables[0].Rows[i]["PostType"],
                                                        myset.Tables[0].Rows[i]["ModifiedFlag"],
                                                        1
                                                        );
                    }
                    // Deleting this user's tb_temp rows after reading them means the next fit or
                    // compute run starts from an empty set.
                    cmd.CommandText = "delete FROM tb_temp WHERE USERID=?USERID ";
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    cmd.ExecuteNonQuery();
                    // The counters are recomputed because columnRemainRowsNum now holds the
                    // procedure's ModifiedFlag values.
                    ShowRowsNum();
                    if (strBackProgressName == "COMPUTE")
                    {
                        MessageBox.Show("自动计算完成！", "提示");
                    }
                    if (strBackProgressName == "AUTOFIT")
                    {
                        if(Cls_Common.strExpressCompany=="圆通"||Cls_Common.strExpressCompany=="中通")
                        MessageBox.Show("匹配完成！\n若需导入发件表格中的客户，请点击“导入发件表格中的客户”按钮！", "提示");
                        else
                            MessageBox.Show("匹配完成！", "提示");
                    }

                }
                catch (MySqlException mye)
                {
                   MessageBox.Show("忽略警告：01014S\n" + mye.ToString(), "提示");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("忽略警告：01014X\n" + ex.ToString(), "提示");
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                    if (myset != null)
                    {
                        myset.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Starts the save job and blocks in the modal progress dialog until CompleteWork closes
        /// it. Only a committed save clears the grid and re-enables the import button, query button
        /// and date picker that an import or query disabled. After a failed save the rows stay for
        /// another attempt.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Rows.Count counts every row, flagged or not. A grid filled by btn_Query has no
            // flagged rows unless some were modified, and the save then sends only its final
            // batch, which holds just the header.
            if (dataGV_DataInput.Rows.Count <= 0)
            {
                MessageBox.Show("没有需要保存的发件记录！", "提示");
                return;
            }

            if (MessageBox.Show("确定要保存发件信息么？", "保存", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.strBackProgressName = "SAVE";
                this.bSaveComplete = false;
                // RunWorkerAsync comes before the dialog is created. ProgressChanged and
                // RunWorkerCompleted are posted to this UI thread, so they run only once
                // ShowDialog pumps messages, and by then frmProgressDisplay holds the new dialog.
                this.bkWorker.RunWorkerAsync();
                frmProgressDisplay = new Frm_ProgressBarDisplay();
                frmProgressDisplay.SetProgressDisplay(0, "请稍等，正在保存......1%");
                frmProgressDisplay.ShowDialog();
                if (bSaveComplete)
                {
                    nSelectRowNo = -1;
                    dataGV_DataInput.Rows.Clear();
                    this.btn_InputWeight_NPOI.Enabled = true;
                    this.btn_Query.Enabled = true;
                    dateTP_Date.Enabled = true;
                    ShowRowsNum();
                }
            }
        }
        /// <summary>
        /// Sends every flagged row to a stored procedure in text batches inside one transaction,
        /// then charges a piece-billed user's balance and writes the operation log. Any error rolls
        /// back every batch, so a save is all or nothing. Progress goes through the shared
        /// bkWorker.
        /// </summary>
        private void SaveAndDisplayProgress(object sender, DoWorkEventArgs e)
        {
            string strMsg = "";
            int nCount = 0;
            using (MySqlConnection con = new MySqlConnection(Cls_Common.strConnection))
            {
                MySqlTransaction sqlTransaction;
                // Open sits outside the try. A connection failure therefore escapes to
                // CompleteWork as e.Error, with no transaction to roll back.
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                sqlTransaction = con.BeginTransaction();
                cmd.Transaction = sqlTransaction;
                try
                {
                      // Sums, across batches, the counts the procedure returns. The post numbers
                      // it returns collect in sAutoFitPost.
                      int nRemindCount = 0;
                    string sAutoFitPost = "";
                    cmd.CommandText = "pdrSaveAfterZTOYTOAutoCompute";
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Each batch begins with the user id and a separator. Each flagged row then
                    // adds 17 fields, each followed by Cls_Common.strFlag. This field order is
                    // fixed and differs from the order AutoCompute uses.
                    strMsg = strMsg + Cls_Common.strUserID + Cls_Common.strFlag;
                    for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                    {
                        // Rows loaded by btn_Query carry 0 in columnNeedSave and are skipped
                        // unless btn_Modify set the cell to 1.
                        if (Convert.ToInt32(dataGV_DataInput.Rows[i].Cells["columnNeedSave"].Value) == 1)
                        {
                            // Every Rows.Add in this form supplies all 18 values. Database nulls
                            // arrive as DBNull, whose ToString() is empty, so each field adds at
                            // least its separator.
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostNo"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnLoadTime"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnCompanyWeight"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnDestination"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnActPrice"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnCustomer"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnSalesman"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostType"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnStandardPrice"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnDividends"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnTransferFee"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnInvoiceFee"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnNetIncome"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnRemainRowsNum"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnReleaseTime"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnRemarks"].Value.ToString() + Cls_Common.strFlag;
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnInputDestination"].Value.ToString() + Cls_Common.strFlag;
                            nCount++;
                        }
                        // A batch is sent once the text passes 40000 characters, or at the last
                        // grid row whether or not that row was flagged. Example: 1200 flagged rows
                        // of about 150 characters each send a call after about every 267 rows, so
                        // roughly five calls in all.
                        if (strMsg.Length > 40000 || i == dataGV_DataInput.Rows.Count - 1)
                        {
                            // Moving the current cell scrolls the grid to the batch's last row.
                            // Invoke runs this on the UI thread and waits for it.
                            this.Invoke((MethodInvoker)delegate { this.dataGV_DataInput.CurrentCell = dataGV_DataInput.Rows[i].Cells[0]; });
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("@strMsg", MySqlDbType.Text);
                            cmd.Parameters["@strMsg"].Value = strMsg;
                            cmd.Parameters.Add("@nCount", MySqlDbType.Int32);
                            cmd.Parameters["@nCount"].Value = nCount;
                            cmd.Parameters.Add("@nFeeCount", MySqlDbType.Int32);//叠区发件数量
                            cmd.Parameters["@nFeeCount"].Direction = ParameterDirection.Output;
                            cmd.Parameters.Add("@strFeePost", MySqlDbType.Text);//叠区运单号返回
                            cmd.Parameters["@strFeePost"].Direction = ParameterDirection.Output;
                            // Each call returns a count and a list of post numbers through the two
                            // output parameters. Both are added up for the balance update below.
                            cmd.ExecuteNonQuery();
                            nRemindCount += Convert.ToInt32(cmd.Parameters["@nFeeCount"].Value);
                            sAutoFitPost += cmd.Parameters["@strFeePost"].Value.ToString();
                            // Resets the batch to just the user-id header, so each batch can be
                            // read on its own.
                            strMsg = Cls_Common.strUserID + Cls_Common.strFlag;
                            nCount = 0;
                        }
                        //将进度传送到异步处理类
                        this.bkWorker.ReportProgress((i + 1) * 100 / dataGV_DataInput.Rows.Count);

                    }

                    // Only piece-billed users ("计件") with a non-zero count from the procedure are
                    // charged. Example: a balance of 100 and 3 counted pieces store 97 in TB_USER
                    // and add a history row holding both figures.
                    if (Cls_Common.strUserType == "计件" && nRemindCount > 0)
                    {
                        cmd.CommandText = "SELECT RemaindPostCount FROM TB_USER WHERE USERID=?USERID";
                        cmd.CommandType = CommandType.Text;
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                        // ExecuteScalar returns null when the user has no TB_USER row, and then no
                        // balance change or history row is written. The query runs a second time
                        // to read the value.
                        if (cmd.ExecuteScalar() != null)
                        {
                            int nBefore = Convert.ToInt32(cmd.ExecuteScalar());
                            int nAfter = nBefore - nRemindCount;
                            //更新账户信息
                            cmd.CommandText = "UPDATE TB_USER SET RemaindPostCount=?RemaindPostCount WHERE USERID=?USERID";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                            cmd.Parameters.Add("?RemaindPostCount", nAfter);
                            cmd.ExecuteNonQuery();
                            //加载消费记录
                            int nSeqNo;
                            cmd.CommandText = "SELECT MAX(SeqNo) from TB_ConsumeHistory where userid=?UserID";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                            // MAX over no rows yields a single NULL, which arrives as DBNull, so a
                            // user's first history row gets SeqNo 1.
                            if (cmd.ExecuteScalar() != DBNull.Value)
                            {
                                nSeqNo = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
                            }
                            else
                            {
                                nSeqNo = 1;
                            }
                            // The history row keeps the balance before and after, the number
                            // charged, and the post numbers the procedure returned.
                            cmd.CommandText = "INSERT INTO TB_ConsumeHistory(UserID,SeqNo,BeforePostCount,AfterPostCount,LoadCount,LoadPostNo,OperateDate) VALUES(?UserID,?SeqNo,?BeforePostCount,?AfterPostCount,?LoadCount,?LoadPostNo,?OperateDate)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                            cmd.Parameters.Add("?SeqNo", nSeqNo);
                            cmd.Parameters.Add("?BeforePostCount", nBefore);
                            cmd.Parameters.Add("?AfterPostCount", nAfter);
                            cmd.Parameters.Add("?LoadCount", nRemindCount);
                            cmd.Parameters.Add("?LoadPostNo", sAutoFitPost);
                            cmd.Parameters.Add("?OperateDate", DateTime.Now);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // The log text takes its date from the first grid row and counts all grid
                    // rows, flagged or not.
                    string strMemo = "保存" + Convert.ToDateTime(dataGV_DataInput.Rows[0].Cells["columnLoadTime"].Value).ToShortDateString() + "的发件信息！";
                    strMemo = strMemo + "共： " + dataGV_DataInput.Rows.Count.ToString() + "条！";
                    cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                    cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                    cmd.Parameters.Add("?OptTime", DateTime.Now);
                    cmd.Parameters.Add("?OptForm", "发件信息录入");
                    cmd.Parameters.Add("?OptContent", strMemo);
                    cmd.ExecuteNonQuery();
                    // Commit follows the log insert, so the batches, balance change, history row
                    // and log entry are kept or dropped together.
                    sqlTransaction.Commit();
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("保存成功！", "提示"); });
                    // Set only after Commit. The message above runs through Invoke, which waits
                    // until the user closes it.
                    bSaveComplete = true;

                }
                catch (MySqlException mye)
                {
                    // Rollback undoes every batch already sent, because they all share
                    // sqlTransaction. bSaveComplete stays false, so the grid keeps its rows.
                    sqlTransaction.Rollback();
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01002S\n" + mye.ToString(), "提示"); });
                }
                catch (Exception ex)
                {
                    sqlTransaction.Rollback();
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01002X\n" + ex.ToString(), "提示"); });
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the salesman stored for the chosen customer. It also runs when code sets
        /// cmb_Customer.SelectedItem, as the post-number search does, so the salesman can change as
        /// a side effect. If the customer has no row, cmb_Salesman keeps its current choice.
        /// </summary>
        private void cmb_Customer_SelectedValueChanged(object sender, EventArgs e)
        {
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                #region 实收价设置
                cmd.CommandText = "SELECT SalesmanName FROM tb_customertable WHERE USERID=?USERID AND CustomerName=?CustomerName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", cmb_Customer.SelectedItem.ToString());
                if (cmd.ExecuteScalar() != null)
                {
                    // ExecuteScalar runs twice: once to test for a row, and once to read the name
                    // that is then selected.
                    cmb_Salesman.SelectedItem = cmd.ExecuteScalar();
                }
                #endregion
            }
            catch (MySqlException mye)
            {
                MessageBox.Show("忽略警告：01003S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01003X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }

        /// <summary>
        /// 显示待录入标签数量
        /// </summary>
        public void ShowRowsNum()
        {
            // Example: five imported rows, one of them changed by btn_Modify, show 5 here and 4 in
            // label_RemainNo, because the change set that row's columnRemainRowsNum to 0.
            label_RowNum.Text = dataGV_DataInput.Rows.Count.ToString();
            nRemainRowNum = 0;
            for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
            {
                // The cell holds 1 for imported or added rows, 0 after btn_Modify, and the stored
                // ModifiedFlag for rows from tb_temp or tb_postitem.
                nRemainRowNum += Convert.ToInt32(dataGV_DataInput["columnRemainRowsNum", i].Value);
            }
            label_RemainNo.Text = nRemainRowNum.ToString();
        }
        private void dataGV_DataInput_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row painting is handed to Cls_Common.SetDataGridView with the event arguments and
            // this grid.
            Cls_Common.SetDataGridView(sender, e, dataGV_DataInput);
        }

        /// <summary>
        /// Searches the grid for the typed post number. On a match it selects that row and copies
        /// its values into the edit controls for btn_Modify. It runs on every keystroke but acts
        /// only once the text matches Cls_Common.strPostRegex and the grid has rows.
        /// </summary>
        private void tb_PostNo_TextChanged(object sender, EventArgs e)
        {

            try
            {
                //输入全部大写
                if (Regex.IsMatch(tb_PostNo.Text.Trim(), Cls_Common.strPostRegex) && dataGV_DataInput.Rows.Count > 0)
                {
                    // The text is rewritten through QuanJiaoToBanJiao before the comparison below.
                    tb_PostNo.Text = Cls_Common.QuanJiaoToBanJiao(tb_PostNo.Text.Trim(), "");
                    // Column 0 is columnPostNo, and the first row whose trimmed value equals the
                    // trimmed text wins. With duplicate post numbers, only the first one can be
                    // reached this way.
                    for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                    {
                        //找到已经录入的单号，并显示其内容，供修改
                        if (dataGV_DataInput[0, i].Value.ToString().Trim() == tb_PostNo.Text.Trim())
                        {
                            this.dataGV_DataInput.Rows[i].Selected = true;
                            this.nSelectRowNo = i;
                            dataGV_DataInput.CurrentCell = dataGV_DataInput.Rows[i].Cells[0];
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnCustomer"].Value.ToString() != "")
                            {
                                // Customer is set before salesman because selecting a customer
                                // raises cmb_Customer_SelectedValueChanged, which picks that
                                // customer's stored salesman. The row's own salesman, set
                                // afterwards, takes precedence.
                                cmb_Customer.SelectedItem = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnCustomer"].Value;
                            }
                            // An empty cell leaves its control on the previous value, so values
                            // from the last edited row can carry over. Only the remarks box is
                            // cleared explicitly.
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnDestination"].Value.ToString() != "")
                            {
                                cmb_Destination.SelectedItem = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnDestination"].Value;
                            }
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnPostType"].Value.ToString() != "")
                            {
                                cmb_Type.SelectedItem = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnPostType"].Value;
                            }
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnSalesman"].Value.ToString() != "")
                            {
                                cmb_Salesman.SelectedItem = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnSalesman"].Value;
                            }
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnCompanyWeight"].Value.ToString() != "")
                            {
                                tb_Weight.Text = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnCompanyWeight"].Value.ToString();
                            }
                            if (dataGV_DataInput.Rows[nSelectRowNo].Cells["columnRemarks"].Value.ToString() != "")
                            {
                                tb_Remarks.Text = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnRemarks"].Value.ToString();
                            }
                            else
                            {
                                tb_Remarks.Text = "";
                            }

                            return;
                        }
                    }
                    // No match: the previously highlighted row is deselected, but nSelectRowNo
                    // keeps its value. btn_Modify's post-number check then refuses until a row is
                    // chosen again.
                    if (this.nSelectRowNo >= 0)
                    {
                        this.dataGV_DataInput.Rows[nSelectRowNo].Selected = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01007X\n" + ex.ToString(), "提示");
            }

        }
        /// <summary>
        /// 修改单个标签信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Modify_Click(object sender, EventArgs e)
        {

            // -1 means no row was chosen by clicking, by the post-number search or by btn_Add.
            if (nSelectRowNo == -1)
            {
                MessageBox.Show("请先选择运单！", "提示");
                return;
            }
            // The post-number box must still show the selected row's number. This blocks an edit
            // after the text was changed to a number that found no row.
            if (dataGV_DataInput[0, nSelectRowNo].Value.ToString().Trim() != tb_PostNo.Text.Trim())
            {
                MessageBox.Show("运单号不符，请先选择运单！", "提示");
                return;
            }
            // The pattern takes digits with up to two decimals: "12" and "12.50" pass, while ".5",
            // "12." and "12.345" fail. The Leave handlers convert full-width characters before
            // this check.
            if (!Regex.IsMatch(cmb_ActPrice.Text.Trim(), "^\\d+(\\.\\d{1,2})?$"))
            {
                MessageBox.Show("实收价输入不正确，只能输入数字和小数点“.”！", "提示");
                return;
            }
            if (!Regex.IsMatch(tb_Weight.Text.Trim(), "^\\d+(\\.\\d{1,2})?$"))
            {
                MessageBox.Show("重量输入不正确，只能输入数字和小数点!", "提示");
                return;
            }
            dataGV_DataInput["columnDestination", nSelectRowNo].Value = cmb_Destination.SelectedItem.ToString();
            dataGV_DataInput["columnCustomer", nSelectRowNo].Value = cmb_Customer.SelectedItem.ToString();
            dataGV_DataInput["columnSalesman", nSelectRowNo].Value = cmb_Salesman.SelectedItem.ToString();
            dataGV_DataInput["columnPostType", nSelectRowNo].Value = cmb_Type.SelectedItem.ToString();
            dataGV_DataInput["columnActPrice", nSelectRowNo].Value = cmb_ActPrice.Text.Trim();
            // Zero here lowers label_RemainNo by one. The 1 in columnNeedSave makes fit, compute
            // and save send this row, including rows loaded by btn_Query.
            dataGV_DataInput["columnRemainRowsNum", nSelectRowNo].Value = 0;
            dataGV_DataInput["columnNeedSave", nSelectRowNo].Value = 1;
            dataGV_DataInput["columnCompanyWeight", nSelectRowNo].Value = tb_Weight.Text.Trim();
            dataGV_DataInput["columnRemarks", nSelectRowNo].Value = tb_Remarks.Text.Trim();

            // The controls are reset after the values were written. TotalCompute_After20140910
            // reads the row, not the controls, so the reset does not change its result.
            tb_PostNo.SelectAll();
            tb_PostNo.Focus();
            // The price goes back to "0", so the next edited row takes its standard price unless a
            // price is entered.
            cmb_ActPrice.SelectedIndex = 0;
            cmb_Type.SelectedItem = "正付";
            tb_Remarks.Text = "";

            ShowRowsNum();
            // Fills the standard price, commission, invoice fee, transfer fee and net income of
            // row nSelectRowNo from the values just written.
            TotalCompute_After20140910();
        }
        /// <summary>
        /// 2014年9月10号计算的总方法
        /// </summary>
        public void TotalCompute_After20140910()
        {
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            DataSet myset = new DataSet();
            try
            {
                //该快件目的地
                string DestinationName = dataGV_DataInput.Rows[this.nSelectRowNo].Cells["columnDestination"].Value.ToString();
                //客户
                string CustomerName = dataGV_DataInput.Rows[this.nSelectRowNo].Cells["columnCustomer"].Value.ToString();
                //重量
                decimal dWeight = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnCompanyWeight"].Value);
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);

                #region 正价运算
                // One customer row supplies the price table, the commission rule name and edition,
                // and the invoice flag. A customer without a row makes Rows[0] throw before
                // anything is written.
                cmd.CommandText = "SELECT PriceTableName,DividendsRulesName,DividendsRulesEdition,InvoiceNeed FROM tb_customertable WHERE USERID=?USERID AND CustomerName=?CustomerName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", CustomerName);
                adapter.Fill(myset);
                string sPriceTableName = myset.Tables[0].Rows[0]["PriceTableName"].ToString();//价格表名
                string sDividendsRules = myset.Tables[0].Rows[0]["DividendsRulesName"].ToString();//提成规则
                string sDividendsRulesEdition = myset.Tables[0].Rows[0]["DividendsRulesEdition"].ToString();//提成规则版本号
                string sInvoice = myset.Tables[0].Rows[0]["InvoiceNeed"].ToString();//是否需要发票
                //得到 PdrName
                cmd.CommandText = "SELECT PdrName FROM TB_PricePdrRelation WHERE USERID=?USERID AND PriceTableName=?PriceTableName";
                cmd.Parameters.Clear();
                myset.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?PriceTableName", sPriceTableName);
                decimal dStandardPrice;
                // The procedure name mapped to the price table is run as a stored procedure,
                // taking user id, price table, destination and weight and returning the fee. A
                // price table with no mapping gives a standard price of 0.
                if (cmd.ExecuteScalar() != null)
                {
                    string sPdrName = cmd.ExecuteScalar().ToString();
                    cmd.CommandText = sPdrName;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("@strUserid", MySqlDbType.Text);
                    cmd.Parameters["@strUserid"].Value = Cls_Common.strUserID;
                    cmd.Parameters.Add("@strStepPriceTableName", MySqlDbType.Text);
                    cmd.Parameters["@strStepPriceTableName"].Value = sPriceTableName;
                    cmd.Parameters.Add("@strDestn", MySqlDbType.Text);
                    cmd.Parameters["@strDestn"].Value = DestinationName;
                    cmd.Parameters.Add("@dWeight", MySqlDbType.Decimal);
                    cmd.Parameters["@dWeight"].Value = dWeight;
                    cmd.Parameters.Add("@dFee", MySqlDbType.Decimal);
                    cmd.Parameters["@dFee"].Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    dStandardPrice = Convert.ToDecimal(cmd.Parameters["@dFee"].Value);
                }
                else
                {
                    dStandardPrice = 0;
                }
                dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnStandardPrice"].Value = dStandardPrice;
                // An actual price of 0 means none was set, so the standard price replaces it, and
                // every later figure uses this value. Example: actual "0" with standard 10 leaves
                // 10 in columnActPrice.
                if (Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) == 0)
                {
                    dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value = dStandardPrice;
                }
                #endregion

                #region 提成运算
                // Para1 and Para2 come from the customer's rule name and edition. A rule with no
                // row makes Rows[0] throw after the prices are already written.
                cmd.CommandText = "SELECT Para1,Para2 FROM tb_dividendsrulestable WHERE USERID=?USERID AND DividendsRulesName=?DividendsRulesName AND DividendsRulesEdition=?DividendsRulesEdition";
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                myset.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?DividendsRulesName", sDividendsRules);
                cmd.Parameters.Add("?DividendsRulesEdition", sDividendsRulesEdition);
                adapter.Fill(myset);
                decimal dDividends = 0;
                decimal dPara1 = Convert.ToDecimal(myset.Tables[0].Rows[0]["Para1"]);
                decimal dPara2 = Convert.ToDecimal(myset.Tables[0].Rows[0]["Para2"]);
                // Example with actual 12, standard 10, Para1 5 and Para2 10: the fixed-per-piece
                // rule gives 5, and the per-piece percentage gives 12 * 5 / 100 = 0.6. The
                // double-percentage rule uses Para2 because 12 >= 10, giving 1.2. An unknown rule
                // name gives 0.
                switch (sDividendsRules)
                {
                    case "单件定额":
                        dDividends = dPara1;
                        break;
                    case "单件百分比":
                        dDividends = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) * dPara1 / 100;
                        break;
                    case "双百分比":
                        if (Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) >= Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnStandardPrice"].Value))
                        {
                            dDividends = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) * dPara2 / 100;
                        }
                        else
                        {
                            dDividends = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) * dPara1 / 100;
                        }
                        break;
                    case "底价无提成":
                        dDividends = 0;
                        break;
                    default:
                        dDividends = 0;
                        break;
                }
                dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnDividends"].Value = dDividends;
                #endregion

                #region 发票运算
                // Only the exact flag "是" charges the invoice fee, which is the actual price times
                // Cls_Common.dmlInvoicePercent / 100. Example: 12 at 6 percent gives 0.72.
                if (sInvoice == "是")
                {
                    dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnInvoiceFee"].Value = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) * (Cls_Common.dmlInvoicePercent / 100);
                }
                else
                {
                    dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnInvoiceFee"].Value = 0;
                }

                #endregion

                #region 中转费计算
                decimal dTransferFee = 0;
                // The fee comes from the cached rows of Cls_Common.dsetTransferFee whose
                // Destination equals this row's destination. With no such row it stays 0.
                if (Cls_Common.nComputeTransferFee != 0)
                {
                    for (int i = 0; i < Cls_Common.dsetTransferFee.Tables[0].Rows.Count; i++)
                    {
                        if (Cls_Common.dsetTransferFee.Tables[0].Rows[i]["Destination"].ToString() == DestinationName)
                        {
                            // Tiers by weight w, first-weight standard S and free weight F. Up to
                            // S/2, w pays FirstHalfWeight; up to S + F it pays FirstWeight. Above
                            // that it pays FirstWeight plus floor(w - S) times WholeWeight, plus
                            // HalfWeight when w's own fraction is above 0 and at most 0.5, or
                            // WholeWeight when it is above 0.5.
                            if (dWeight > 0 && dWeight <= Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeightStandard"]) / 2)//首重的50%
                            {
                                dTransferFee = Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstHalfWeight"]);
                            }
                            else if (dWeight > Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeightStandard"]) / 2 && dWeight <= Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeightStandard"]) + Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FreeWeight"]))
                            {
                                dTransferFee = Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeight"]);
                            }
                            else
                            {
                                // Example with S 1 and F 0.2: w 3.3 pays FirstWeight + 2 *
                                // WholeWeight + HalfWeight, since floor(2.3) is 2 and 3.3 has
                                // fraction 0.3. w 3.7 pays WholeWeight in place of HalfWeight, and
                                // w 3.0 adds neither. The fraction is taken from w, not from w -
                                // S.
                                dTransferFee = dTransferFee + Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeight"]);
                                dTransferFee = dTransferFee + (Math.Floor(dWeight - Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["FirstWeightStandard"])) * Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["WholeWeight"]));
                                if (dWeight - Math.Floor(dWeight) <= 0.5m && dWeight - Math.Floor(dWeight) > 0)
                                {
                                    dTransferFee = dTransferFee + Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["HalfWeight"]);
                                }
                                else if (dWeight - Math.Floor(dWeight) > 0.5m)
                                {
                                    dTransferFee = dTransferFee + Convert.ToDecimal(Cls_Common.dsetTransferFee.Tables[0].Rows[i]["WholeWeight"]);
                                }
                            }
                        }
                    }
                }
                dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnTransferFee"].Value = dTransferFee;
                #endregion

                #region 净利润计算
                // Net income is the actual price less commission, transfer fee, invoice fee and
                // the per-piece Cls_Common.dmlPostPrice. Example: 12 - 1.2 - 3 - 0.72 - 1 gives
                // 6.08 when the post price is 1.
                decimal dNetIncome = Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["columnActPrice"].Value) - dDividends - dTransferFee;
                dNetIncome = dNetIncome - Convert.ToDecimal(dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnInvoiceFee"].Value) - Cls_Common.dmlPostPrice;
                dataGV_DataInput.Rows[nSelectRowNo].Cells["ColumnNetIncome"].Value = dNetIncome;
                #endregion

            }
            catch (MySqlException mye)
            {
                MessageBox.Show("忽略警告：01008S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01008X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
                if (myset != null)
                {
                    myset.Dispose();
                }
            }
        }
        /// <summary>
        /// 添加1个发件信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string strCustomer = "";
            string strSalesMan = "";
            string strReleaseTime = "";
            // Frm_AddPost supplies the post number, weight and load time. Nothing is added unless
            // it returns OK.
            Frm_AddPost frm = new Frm_AddPost();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //找出该运单的客户及业务员
                DataSet dset = new DataSet();
                MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
                try
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = con;
                    // The newest release record for this post number (highest seqno) gives the
                    // customer, salesman and release time. Without one, they stay empty.
                    cmd.CommandText = "select ReleaseTime,CustomerName,Salesman from TB_PostRelease where userid=?userid and postno=?postno order by seqno desc limit 1";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?userid", Cls_Common.strUserID);
                    cmd.Parameters.Add("?postno", frm.strPostNo);
                    MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                    adapter.Fill(dset);
                    if (dset.Tables[0].Rows.Count > 0)
                    {
                        strCustomer = Convert.ToString(dset.Tables[0].Rows[0]["CustomerName"]);
                        strSalesMan = Convert.ToString(dset.Tables[0].Rows[0]["Salesman"]);
                        strReleaseTime = Convert.ToDateTime(dset.Tables[0].Rows[0]["ReleaseTime"]).ToString();
                    }
                }
                catch (MySqlException mye)
                {
                    MessageBox.Show("忽略警告：01015S\n" + mye.ToString(), "提示");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("忽略警告：01015X\n" + ex.ToString(), "提示");
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                    if (dset != null)
                    {
                        dset.Dispose();
                    }
                }
                // The row is added even when the lookup failed, with blank customer fields. Like
                // imported rows, it counts in both labels and is flagged for saving.
                this.dataGV_DataInput.Rows.Add(frm.strPostNo,
                                                frm.dmlWeight,
                                                "",
                                                "",
                                                strCustomer,
                                                strSalesMan,
                                                "",
                                                "",
                                                "",
                                                frm.dTime,
                                                strReleaseTime,
                                                "",
                                                "",
                                                "",
                                                "",
                                                "正付",//类型
                                                1,//修改计数
                                                1
                    );
                MessageBox.Show("添加成功！", "提示");
                // Setting the text raises tb_PostNo_TextChanged, which finds the new row, selects
                // it and loads its values into the edit controls, provided the number matches
                // strPostRegex.
                tb_PostNo.Text = frm.strPostNo;
                dataGV_DataInput.Focus();
            }
            // This also runs after a cancelled dialog, when the counts are unchanged.
            ShowRowsNum();
        }
        /// <summary>
        /// 删除某一条录入信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            int selectRow = -1;
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            try
            {

                // The first selected row is taken; MultiSelect is off in the designer.
                for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                {
                    if (dataGV_DataInput.Rows[i].Selected == true)
                    {
                        selectRow = i;
                        break;
                    }
                }
                if (selectRow == -1)
                {
                    MessageBox.Show("请选择要删除的面单！", "提示");
                    return;
                }
                string s = "确定要删除：" + dataGV_DataInput.Rows[selectRow].Cells["columnPostNo"].Value.ToString() + " 吗？";
                if (MessageBox.Show(s, "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = con;
                    // The stored record with this post number is removed from tb_postitem at once,
                    // without a transaction or the save step. For a row not yet saved the
                    // statement matches nothing. ExecuteScalar here just runs the DELETE.
                    cmd.CommandText = "DELETE FROM tb_postitem WHERE USERID=?USERID AND PostNo=?PostNo";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    cmd.Parameters.Add("?PostNo", dataGV_DataInput.Rows[selectRow].Cells["columnPostNo"].Value.ToString());
                    cmd.ExecuteScalar();
                    // The grid row is removed only after the DELETE ran, so a database error keeps
                    // it in the grid.
                    dataGV_DataInput.Rows.RemoveAt(selectRow);
                    // 删除后行号改变，需重新选择运单
                    nSelectRowNo = -1;
                    MessageBox.Show("删除成功！", "提示");
                }
                // The counters are recomputed after either answer; after No nothing has changed.
                ShowRowsNum();
            }
            catch (MySqlException mye)
            {
                MessageBox.Show("忽略警告：01009S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01009X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }

            }
        }
        /// <summary>
        /// 退出该画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        /// <summary>
        /// 按照日期查询已经录入的信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Query_Click(object sender, EventArgs e)
        {
            // Import stays disabled until a later save succeeds. The grid is cleared before the
            // query, so unsaved imported rows are dropped.
            this.btn_InputWeight_NPOI.Enabled = false;
            nSelectRowNo = -1;
            dataGV_DataInput.Rows.Clear();
            DataSet myset = new DataSet();
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                cmd.CommandText = "SELECT PostNo,LoadTime,CompanyWeight,Destination,DeliverZone,ActPrice,CustomerName,Salesman,PostType,CompanyPrice,Dividends,TransferFee,InvoiceFee,NetIncome,ModifiedFlag,ReleaseTime,Remarks FROM tb_postitem WHERE USERID=?USERID " +
                    " AND LoadTime >= ?StartTime AND LoadTime < ?EndTime";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?StartTime", this.dateTP_Date.Value.Date);
                cmd.Parameters.Add("?EndTime", this.dateTP_Date.Value.Date.AddDays(1));
                MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                adapter.Fill(myset);
                for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                {
                    // Same column order as CompleteWork, but the trailing 0 leaves every loaded
                    // row unflagged. Fit, compute and save skip these rows unless btn_Modify flags
                    // one.
                    this.dataGV_DataInput.Rows.Add(myset.Tables[0].Rows[i]["PostNo"],
                                                    myset.Tables[0].Rows[i]["CompanyWeight"],
                                                    myset.Tables[0].Rows[i]["Destination"],
                                                    myset.Tables[0].Rows[i]["DeliverZone"],
                                                    myset.Tables[0].Rows[i]["CustomerName"],
                                                    myset.Tables[0].Rows[i]["Salesman"],
                                                    myset.Tables[0].Rows[i]["ActPrice"],
                                                    myset.Tables[0].Rows[i]["CompanyPrice"],
                                                    myset.Tables[0].Rows[i]["Remarks"],
                                                    myset.Tables[0].Rows[i]["LoadTime"],
                                                    myset.Tables[0].Rows[i]["ReleaseTime"],
                                                    myset.Tables[0].Rows[i]["Dividends"],
                                                    myset.Tables[0].Rows[i]["TransferFee"],
                                                    myset.Tables[0].Rows[i]["InvoiceFee"],
                                                    myset.Tables[0].Rows[i]["NetIncome"],
                                                    myset.Tables[0].Rows[i]["PostType"],
                                                    myset.Tables[0].Rows[i]["ModifiedFlag"],
                                                    0
                                                    );
                }
                ShowRowsNum();
                //添加操作记录日志
                string strMemo = "查询" + this.dateTP_Date.Value.Date.ToShortDateString() + "的发件信息！";
                strMemo = strMemo + "共： " + dataGV_DataInput.Rows.Count.ToString() + "条！";
                // Each query is logged in TB_OperatingLog with its date and row count.
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", DateTime.Now);
                cmd.Parameters.Add("?OptForm", "发件信息录入");
                cmd.Parameters.Add("?OptContent", strMemo);
                cmd.ExecuteNonQuery();
            }
            catch (MySqlException mye)
            {
                MessageBox.Show("忽略警告：01010S\n" + mye.ToString(), "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01010X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
                if (myset != null)
                {
                    myset.Dispose();
                }
            }

        }
        /// <summary>
        /// 清空没有输入重量的面单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            int ClearCount = 0;
            if (MessageBox.Show("确定要清除无重量的面单么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The index advances only when a row stays, because RemoveAt shifts the next row
                // into position i. Example: weights "", "" and 2 remove index 0 twice, then keep
                // the row holding 2.
                int i = 0;
                while (i < dataGV_DataInput.Rows.Count)
                {
                    // Only rows whose weight cell is the empty string are removed. Imported rows
                    // hold a decimal, so they stay.
                    if (dataGV_DataInput.Rows[i].Cells["columnCompanyWeight"].Value.ToString() == "")
                    {
                        dataGV_DataInput.Rows.RemoveAt(i);
                        ClearCount++;
                    }
                    else
                    {
                        i++;
                    }
                }
                // 清除后行号改变，需重新选择运单
                nSelectRowNo = -1;
                MessageBox.Show("清除成功！共清除无重量面单：" + ClearCount.ToString() + " 个！", "提示");
                ShowRowsNum();
            }
        }

        /// <summary>
        /// Clicking a cell selects its row for editing and copies its post number into tb_PostNo,
        /// whose TextChanged handler then fills the edit controls. Header clicks give RowIndex -1
        /// and are ignored.
        /// </summary>
        private void dataGV_DataInput_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGV_DataInput.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // nSelectRowNo is the row that btn_Modify and TotalCompute_After20140910 act
                    // on: the clicked row (under Mono SelectedCells still holds the earlier
                    // selection when CellClick fires).
                    nSelectRowNo = e.RowIndex;
                    dataGV_DataInput.Rows[nSelectRowNo].Selected = true;
                    tb_PostNo.Text = dataGV_DataInput.Rows[nSelectRowNo].Cells["columnPostNo"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01011X\n" + ex.ToString(), "提示");
            }
        }

        private void cmb_ActPrice_Leave(object sender, EventArgs e)
        {
            // The price text is trimmed and passed through Cls_Common.QuanJiaoToBanJiao with an
            // empty mode, before btn_Modify validates it.
            cmb_ActPrice.Text = Cls_Common.QuanJiaoToBanJiao(cmb_ActPrice.Text.Trim(), "");
        }
        /// <summary>
        /// Sends the flagged rows to the auto-compute procedure in the same 40000-character batches
        /// as the save. One transaction covers every batch, so an error rolls back the tb_temp rows
        /// written before it, and e.Cancel tells CompleteWork to keep the grid.
        /// </summary>
        private void AutoCompute(object sender, DoWorkEventArgs e)
        {
            string strMsg = "";
            int nCount = 0;
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            MySqlTransaction sqlTransaction = null;
            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                // The transaction starts after Open, inside the try. A failed Open is caught here,
                // with sqlTransaction still null.
                sqlTransaction = con.BeginTransaction();
                cmd.Transaction = sqlTransaction;
                // The procedure gets 17 fields per flagged row in this order, which differs from
                // the save: columnRemainRowsNum and columnRemarks come before the money columns
                // here.
                cmd.CommandText = "pdrZTOandYTOAutoCompute";
                cmd.CommandType = CommandType.StoredProcedure;
                strMsg = strMsg + Cls_Common.strUserID + Cls_Common.strFlag;
                for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dataGV_DataInput.Rows[i].Cells["columnNeedSave"].Value) == 1)
                    {
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostNo"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnLoadTime"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnCompanyWeight"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnDestination"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnActPrice"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnCustomer"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnSalesman"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostType"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnRemainRowsNum"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnRemarks"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnStandardPrice"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnDividends"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnTransferFee"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnInvoiceFee"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["ColumnNetIncome"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnReleaseTime"].Value.ToString() + Cls_Common.strFlag;

                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnInputDestination"].Value.ToString() + Cls_Common.strFlag;
                        nCount++;
                    }
                    if (strMsg.Length > 40000 || i == dataGV_DataInput.Rows.Count - 1)
                    {
                        // As in the save, Invoke moves the current cell to the batch's last row on
                        // the UI thread.
                        this.Invoke((MethodInvoker)delegate { this.dataGV_DataInput.CurrentCell = dataGV_DataInput.Rows[i].Cells[0]; });
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@strMsg", MySqlDbType.Text);
                        cmd.Parameters["@strMsg"].Value = strMsg;
                        cmd.Parameters.Add("@nCount", MySqlDbType.Int32);
                        cmd.Parameters["@nCount"].Value = nCount;
                        cmd.ExecuteNonQuery();

                        strMsg = Cls_Common.strUserID + Cls_Common.strFlag;
                        nCount = 0;
                    }
                    //将进度传送到异步处理类
                    this.bkWorker.ReportProgress((i + 1) * 100 / dataGV_DataInput.Rows.Count);
                }
                // Commit follows the last batch. Only then does CompleteWork see e.Cancelled as
                // false and reload tb_temp into the grid.
                sqlTransaction.Commit();
            }
            catch (MySqlException mye)
            {
                if (sqlTransaction != null) sqlTransaction.Rollback();
                // e.Cancel marks the run cancelled, and CompleteWork reads it as e.Cancelled.
                e.Cancel = true;
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01013S\n" + mye.ToString(), "提示"); });
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null) sqlTransaction.Rollback();
                e.Cancel = true;
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01013X\n" + ex.ToString(), "提示"); });
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Sends the flagged rows' identifying fields to a matching procedure chosen by carrier,
        /// batched and in one transaction as in AutoCompute. CompleteWork then reloads the grid
        /// from tb_temp.
        /// </summary>
        private void AutoFIt(object sender, DoWorkEventArgs e)
        {
            string strMsg = "";
            int nCount = 0;
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            // As in AutoCompute, an error rolls back this run's tb_temp rows and sets e.Cancel.
            MySqlTransaction sqlTransaction = null;
            try
            {
                //清除十位运单匹配
                if (Cls_Common.strExpressCompany == "中通" && bClearTenNumPostZTO)
                {
                    // Rows whose post number is exactly 10 characters are removed first, only when
                    // the import prompt set bClearTenNumPostZTO for this carrier. Each RemoveAt
                    // runs on the UI thread through Invoke, and i-- re-checks the index the next
                    // row moved into. Example: lengths 12, 10, 10 and 12 leave the first and last
                    // rows.
                    for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                    {
                        if (this.dataGV_DataInput.Rows[i].Cells["columnPostNo"].Value.ToString().Length == 10)
                        {
                            this.Invoke((MethodInvoker)delegate { dataGV_DataInput.Rows.RemoveAt(i); });
                            i--;
                        }
                    }
                }
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                sqlTransaction = con.BeginTransaction();
                cmd.Transaction = sqlTransaction;
                // The three carriers that import a destination column share one procedure and also
                // send columnInputDestination. Every other carrier value uses the second procedure
                // with five fields per row.
                if (Cls_Common.strExpressCompany == "圆通" || Cls_Common.strExpressCompany == "中通" || Cls_Common.strExpressCompany == "韵达")
                {
                    cmd.CommandText = "pdrZTOandYTOFitCustomerAndDestn";
                }
                else
                {
                    cmd.CommandText = "pdrSTOandOtherExpressFitCustomer";
                }
                cmd.CommandType = CommandType.StoredProcedure;
                strMsg = strMsg + Cls_Common.strUserID + Cls_Common.strFlag;
                for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                {
                    if (Convert.ToInt32(dataGV_DataInput.Rows[i].Cells["columnNeedSave"].Value) == 1)
                    {
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostNo"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnLoadTime"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnCompanyWeight"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnPostType"].Value.ToString() + Cls_Common.strFlag;
                        strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnRemainRowsNum"].Value.ToString() + Cls_Common.strFlag;
                        if (Cls_Common.strExpressCompany == "圆通" || Cls_Common.strExpressCompany == "中通" || Cls_Common.strExpressCompany == "韵达")
                        {
                            strMsg = strMsg + dataGV_DataInput.Rows[i].Cells["columnInputDestination"].Value.ToString() + Cls_Common.strFlag;
                        }
                        nCount++;
                    }
                    if (strMsg.Length > 40000 || i == dataGV_DataInput.Rows.Count - 1)
                    {
                        this.Invoke((MethodInvoker)delegate { this.dataGV_DataInput.CurrentCell = dataGV_DataInput.Rows[i].Cells[0]; });
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("@strMsg", MySqlDbType.Text);
                        cmd.Parameters["@strMsg"].Value = strMsg;
                        cmd.Parameters.Add("@nCount", MySqlDbType.Int32);
                        cmd.Parameters["@nCount"].Value = nCount;
                        cmd.ExecuteNonQuery();

                        strMsg = Cls_Common.strUserID + Cls_Common.strFlag;
                        nCount = 0;
                    }
                    //将进度传送到异步处理类
                    this.bkWorker.ReportProgress((i + 1) * 100 / dataGV_DataInput.Rows.Count);
                }
                sqlTransaction.Commit();
            }
            catch (MySqlException mye)
            {
                if (sqlTransaction != null) sqlTransaction.Rollback();
                e.Cancel = true;
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01013S\n" + mye.ToString(), "提示"); });
            }
            catch (Exception ex)
            {
                if (sqlTransaction != null) sqlTransaction.Rollback();
                e.Cancel = true;
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：01013X\n" + ex.ToString(), "提示"); });
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// Declares the Win32 GetWindowThreadProcessId import: given a window handle, it returns
        /// the creating thread's id and writes the owning process id to ID.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetWindowThreadProcessId", CharSet = CharSet.Auto)]
        private static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        //输入重量
        private void btn_InputWeight_NPOI_Click(object sender, EventArgs e)
        {
            // Imports the first sheet of a spreadsheet into the grid, then starts the fit job. The
            // stored-record limit, a cancelled file dialog and missing headers all return before
            // the grid is touched. The flag is reset so a choice from an earlier import does not
            // carry over.
            bClearTenNumPostZTO = false;
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                //计算当前数据库已经录入的快件数
                cmd.CommandText = "SELECT COUNT(PostNo) FROM TB_PostItem WHERE USERID=?USERID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                // Counts all records saved for this user, of any date. At or above
                // Cls_Common.nPostTop, the import stops before the file dialog opens.
                if (Convert.ToInt32(cmd.ExecuteScalar()) >= Cls_Common.nPostTop)
                {
                    MessageBox.Show("您已达到可以保存的发件数量上限 " + Cls_Common.nPostTop + " 件，请在账务统计画面删除部分历史数据后导入！", "提示");
                    return;
                }
                OpenFileDialog myOpenFile = new OpenFileDialog();
                myOpenFile.Filter = "EXCEL文件|*.xls;*.xlsx";
                if (myOpenFile.ShowDialog() == DialogResult.OK)
                {
                    #region NPOI
                    strExcel = myOpenFile.FileName;//得到导入EXCEL文件的路径
                    IWorkbook workbook;
                    using (FileStream fs = new FileStream(strExcel, FileMode.Open, FileAccess.Read))
                    {
                        // The extension after the last dot chooses the reader. "xls" in any case
                        // gets the HSSF workbook for the binary format; anything else gets the
                        // XSSF workbook.
                        if (strExcel.Substring(strExcel.LastIndexOf(".") + 1).ToLower() == "xls")
                        {
                            workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                        }
                        else
                        {
                            workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);  //xls数据读入workbook

                        }
                    }

                        // Only the first sheet is read, and its row 0 must be the header row.
                        ISheet sheet = workbook.GetSheetAt(0);
                        IEnumerator rows = sheet.GetRowEnumerator();
                        // 表头的空格子补成空白单元格，使 Cells 的下标与列号一致
                        for (int c = 0; c < sheet.GetRow(0).LastCellNum; c++)
                            if (sheet.GetRow(0).GetCell(c) == null) sheet.GetRow(0).CreateCell(c);

                        int PostNoColumn = -1;
                        int PostWeightColumn = -1;
                        int InPostTimeColumn = -1;
                        int DestinationColumn = -1;
                        int InputWeightColumn = -1;
                        int OutletColumn = -1;
                        int nRemindCount = 0;
                        // Each header cell is compared as exact text with the names this carrier's
                        // sheet uses. A later duplicate header overwrites the column found
                        // earlier, except for the destination header in the third case, where the
                        // first match is kept.
                        for (int j = 0; j < sheet.GetRow(0).Cells.Count; j++)
                        {
                            switch (Cls_Common.strExpressCompany)
                            {
                                case "申通":
                                    {
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "运单编号")
                                        {
                                            PostNoColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "重量")
                                        {
                                            PostWeightColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "录入时间")
                                        {
                                            InPostTimeColumn = j;
                                        }
                                        break;
                                    }
                                case "韵达"://重量用计费重量
                                    {
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "运单号")
                                        {
                                            PostNoColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "结算重量")
                                        {
                                            PostWeightColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "结算日期")
                                        {
                                            InPostTimeColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "目的城市")
                                        {
                                            DestinationColumn = j;
                                        }
                                        break;
                                    }
                                case "圆通":
                                    {
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "运单号码")
                                        {
                                            PostNoColumn = j;
                                        }
                                        // Either weight header is accepted here; the "输入重量" header
                                        // is tracked separately in InputWeightColumn.
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "揽收重量" || sheet.GetRow(0).Cells[j].StringCellValue == "称入重量")
                                        {
                                            PostWeightColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "揽收时间")
                                        {
                                            InPostTimeColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "派件网点" || sheet.GetRow(0).Cells[j].StringCellValue == "目的地")
                                        {
                                            if (DestinationColumn == -1)
                                                DestinationColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "输入重量")
                                        {
                                            InputWeightColumn = j;
                                        }
                                        break;
                                    }
                                case "中通":
                                    {
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "运单编号")
                                        {
                                            PostNoColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "最大重量")
                                        {
                                            PostWeightColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "揽件时间")
                                        {
                                            InPostTimeColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "签收省份")
                                        {
                                            DestinationColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "签收网点")
                                        {
                                            OutletColumn = j;
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "运单编号")
                                        {
                                            PostNoColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "重量")
                                        {
                                            PostWeightColumn = j;
                                        }
                                        if (sheet.GetRow(0).Cells[j].StringCellValue == "发件时间")
                                        {
                                            InPostTimeColumn = j;
                                        }
                                        break;
                                    }
                            }
                        }
                        // When a required header for the current carrier is missing, blnMissingColumn
                        // stops the import before any row is added.
                        bool blnMissingColumn = false;
                        // Required headers differ by carrier: three for the first case and the
                        // default, four for the two cases with a destination column, and five when
                        // the outlet column is needed too.
                        switch (Cls_Common.strExpressCompany)
                        {
                            case "申通":
                                if (PostNoColumn == -1 || PostWeightColumn == -1 || InPostTimeColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单编号，重量，录入时间》三项信息的表格!", "提示");
                                    blnMissingColumn = true;
                                }
                                break;
                            case "韵达":
                                if (PostNoColumn == -1 || PostWeightColumn == -1 || InPostTimeColumn == -1 || DestinationColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单号，结算重量，结算日期，目的城市》四项信息的表格!", "提示");
                                    blnMissingColumn = true;
                                }
                                break;
                            case "圆通":
                                if (PostNoColumn == -1 || PostWeightColumn == -1 || InPostTimeColumn == -1 || DestinationColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单号码，揽收重量，揽收时间，派件网点》四项信息的表格!", "提示");
                                    blnMissingColumn = true;
                                }
                                break;
                            case "中通":
                                if (PostNoColumn == -1 || PostWeightColumn == -1 || InPostTimeColumn == -1 || DestinationColumn == -1 || OutletColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单编号，最大重量，揽件时间，签收省份，签收网点》五项信息的表格!", "提示");
                                    blnMissingColumn = true;
                                }
                                break;
                            default:
                                if (PostNoColumn == -1 || PostWeightColumn == -1 || InPostTimeColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单编号，重量，发件时间》三项信息的表格!", "提示");
                                    blnMissingColumn = true;
                                }
                                break;
                        }

                        if (blnMissingColumn == true)
                        {
                            return;
                        }

                        // Once a sheet with the required headers is read, the import resets the
                        // previous state: the query and date picker are locked until a save
                        // succeeds, and the grid and counters start empty. A refused or cancelled
                        // import leaves them as they were.
                        this.btn_Query.Enabled = false;
                        this.dateTP_Date.Enabled = false;
                        this.label_RowNum.Text = "0";
                        this.label_RemainNo.Text = "0";
                        nSelectRowNo = -1;
                        dataGV_DataInput.Rows.Clear();

                        // LastRow is the lowest row whose post-number cell matches
                        // Cls_Common.strPostRegex, so rows below it, such as totals, are skipped.
                        // Rows between the header and LastRow are read without that check. A blank
                        // or unparsable row among them throws, and the X message ends the import
                        // with the rows added so far left in the grid.
                        int LastRow = 0;
                        for (int i = sheet.LastRowNum; i > 0; i--)
                        {
                            if (sheet.GetRow(i) != null && sheet.GetRow(i).Cells.Count > 0 && sheet.GetRow(i).GetCell(PostNoColumn) != null && Regex.IsMatch(sheet.GetRow(i).GetCell(PostNoColumn).ToString().Trim(), Cls_Common.strPostRegex))
                            {
                                LastRow = i;
                                break;
                            }
                        }
                        if (Cls_Common.strExpressCompany == "圆通")
                        {
                            bool blnPostWeight = false;
                            decimal ldecWeight = 0;
                            // InputWeightColumn, the second weight header, is compared with the
                            // collected weight column.
                            if (InputWeightColumn > 0)
                            {
                                // Column 0 does not count as found here; only an index above 0
                                // turns the comparison on.
                                blnPostWeight = true;
                            }
                            for (int rowno = sheet.FirstRowNum + 1; rowno <= LastRow; rowno++)
                            {
                                ldecWeight = 0;
                                if (blnPostWeight)// 两个重量都存在时取较大的一个
                                {
                                    // Example: a collected weight of 1.2 and a second weight of
                                    // 1.5 give 1.5, and equal values take the second. Cell text
                                    // goes through Convert.ToDecimal, so an empty weight cell
                                    // throws.
                                    if (Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString()) > Convert.ToDecimal(sheet.GetRow(rowno).GetCell(InputWeightColumn).ToString()))
                                    {
                                        ldecWeight = Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString());
                                    }
                                    else
                                    {
                                        ldecWeight = Convert.ToDecimal(sheet.GetRow(rowno).GetCell(InputWeightColumn).ToString());
                                    }
                                }
                                else// 只有一个重量
                                {
                                    ldecWeight = Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString());
                                }
                                // Column 3 gets the sheet's destination text for
                                // columnInputDestination. columnDestination and the customer
                                // fields stay empty until the fit job's results are reloaded.
                                this.dataGV_DataInput.Rows.Add(sheet.GetRow(rowno).GetCell(PostNoColumn).ToString(),
                                                                ldecWeight,
                                                                "",
                                                                sheet.GetRow(rowno).GetCell(DestinationColumn).ToString(),
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                Convert.ToDateTime(sheet.GetRow(rowno).GetCell(InPostTimeColumn).ToString()),
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "正付",//类型
                                                                1,//修改计数
                                                                1
                                    );
                            }
                        }
                        else if(Cls_Common.strExpressCompany == "韵达")
                        {
                            decimal ldecWeight = 0;
                            string destination;

                            for (int rowno = sheet.FirstRowNum + 1; rowno <= LastRow; rowno++)
                            {
                                ldecWeight = Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString());
                                // A missing destination cell becomes the text "0" rather than
                                // failing the row.
                                if (sheet.GetRow(rowno).GetCell(DestinationColumn) == null)
                                {
                                    destination = "0";
                                }
                                else
                                    destination = sheet.GetRow(rowno).GetCell(DestinationColumn).ToString();
                                
                                // The date cell's text must be eight digits in year-month-day
                                // order, with surrounding spaces allowed. The grid stores it
                                // reformatted as text with a zero time.
                                DateTime postTime = DateTime.ParseExact(sheet.GetRow(rowno).GetCell(InPostTimeColumn).ToString(), "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                                this.dataGV_DataInput.Rows.Add(sheet.GetRow(rowno).GetCell(PostNoColumn).ToString(),
                                                                ldecWeight,
                                                                "",
                                                                destination,
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                postTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "正付",//类型
                                                                1,//修改计数
                                                                1
                                    );
                            }
                        }
                        else if (Cls_Common.strExpressCompany == "中通")
                        {
                            for (int rowno = sheet.FirstRowNum + 1; rowno <= LastRow; rowno++)
                            {
                                string destination = "";
                                // Province and outlet are joined as province(outlet); for example,
                                // "A" and "B" give "A(B)".
                                destination = sheet.GetRow(rowno).GetCell(DestinationColumn).ToString() + "(" + sheet.GetRow(rowno).GetCell(OutletColumn).ToString() + ")";
                                this.dataGV_DataInput.Rows.Add(sheet.GetRow(rowno).GetCell(PostNoColumn).ToString(),
                                                                Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString()),
                                                                "",
                                                                destination,
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                Convert.ToDateTime(sheet.GetRow(rowno).GetCell(InPostTimeColumn).ToString()),
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "正付",//类型
                                                                1,//修改计数
                                                                1
                                    );
                                // 10-character post numbers are counted here and offered for
                                // removal after the log entry is written.
                                if (sheet.GetRow(rowno).GetCell(PostNoColumn).ToString().Length == 10)
                                {
                                    nRemindCount++;
                                }
                            }
                        }
                        else
                        {
                            decimal ldecWeight = 0;
                            for (int rowno = sheet.FirstRowNum + 1; rowno <= LastRow; rowno++)
                            {
                                // Only this default branch turns a blank weight cell into 0. The
                                // other branches pass blank text to Convert.ToDecimal, which
                                // throws.
                                if (sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString().Trim().Length == 0)
                                {
                                    ldecWeight = 0;
                                }
                                else
                                {
                                    ldecWeight = Convert.ToDecimal(sheet.GetRow(rowno).GetCell(PostWeightColumn).ToString());
                                }

                                this.dataGV_DataInput.Rows.Add(sheet.GetRow(rowno).GetCell(PostNoColumn).ToString(),
                                                                ldecWeight,
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                Convert.ToDateTime(sheet.GetRow(rowno).GetCell(InPostTimeColumn).ToString()),
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "",
                                                                "正付",//类型
                                                                1,//修改计数
                                                                1
                                    );
                            }

                        }
                        // The date picker moves to the first row's load time. With no row added,
                        // indexing row 0 throws, and the X message ends the import before the log
                        // entry and the fit job.
                        dateTP_Date.Value = Convert.ToDateTime(dataGV_DataInput["columnLoadTime", 0].Value);
                        //添加操作记录日志
                        string strMemo = "NPOI导入发件信息！";
                        strMemo = strMemo + "共： " + dataGV_DataInput.Rows.Count.ToString() + "条！";
                        cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                        cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                        cmd.Parameters.Add("?OptTime", DateTime.Now);
                        cmd.Parameters.Add("?OptForm", "发件信息录入");
                        cmd.Parameters.Add("?OptContent", strMemo);
                        cmd.ExecuteNonQuery();
                        //判断导入的数据是否含有10数字，中通专用同时是否需要清楚
                        if (Cls_Common.strExpressCompany == "中通" && nRemindCount > 0)
                        {
                            // Yes sets the flag that AutoFIt reads on the worker thread to drop
                            // those rows before matching. Until then the rows stay in the grid.
                            if (MessageBox.Show("导入的发件信息中含有" + nRemindCount.ToString() + "个包（10位数字的运单编号），是否自动清除？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                bClearTenNumPostZTO = true;
                            }
                        }
                        // The fit job starts straight after import. CompleteWork replaces the grid
                        // with the procedure's rows when the job succeeds and keeps the imported
                        // rows when it fails.
                        this.strBackProgressName = "AUTOFIT";
                        this.bkWorker.RunWorkerAsync();
                        frmProgressDisplay = new Frm_ProgressBarDisplay();
                        frmProgressDisplay.ShowDialog();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01016X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }





        private void tb_Weight_Leave(object sender, EventArgs e)
        {
            // Trims the weight text and passes it to Cls_Common.QuanJiaoToBanJiao with the "金额"
            // mode, before btn_Modify validates it.
            this.tb_Weight.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_Weight.Text.Trim(), "金额");
        }
        /// <summary>
        /// 备注信息转成半角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_Remarks_Leave(object sender, EventArgs e)
        {
            this.tb_Remarks.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_Remarks.Text.Trim(), "");
        }

        /// <summary>
        /// Optionally stamps one customer, salesman and remarks on every grid row, then runs the
        /// compute job and logs it. Yes opens Frm_AutoProcess, No computes with the rows as they
        /// are, and Cancel stops. The stamp reaches all rows, but only flagged rows are sent to the
        /// compute procedure.
        /// </summary>
        private void btn_AutoProcess_Click(object sender, EventArgs e)
        {
            if (dataGV_DataInput.Rows.Count <= 0)
            {
                MessageBox.Show("没有需要计算运费的快件！", "提示");
                return;
            }
            DialogResult dialogResult = MessageBox.Show("需要重新设定客户么？", "提示", MessageBoxButtons.YesNoCancel);
            if (dialogResult == DialogResult.Cancel)
            {
                return;
            }
            string strRecord;
            strRecord = "---不匹配客户。";
            if (dialogResult == DialogResult.Yes)
            {
                //需要设定客户
                string strCustomer = "";
                string strSalesman = "";
                string strRemarks = "";
                strRecord = "---匹配客户。";
                Frm_AutoProcess frm = new Frm_AutoProcess();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    strCustomer = frm.strCustomer;
                    strSalesman = frm.strSalesman;
                    strRemarks = frm.strRemarks;
                    // Every row gets the same values, overwriting customers set by the fit job or
                    // by hand.
                    for (int i = 0; i <= dataGV_DataInput.Rows.Count - 1; i++)
                    {
                        dataGV_DataInput["columnCustomer", i].Value = strCustomer;
                        dataGV_DataInput["columnSalesman", i].Value = strSalesman;
                        dataGV_DataInput["columnRemarks", i].Value = strRemarks;
                    }
                }
            }
            //开始处理
            strBackProgressName = "COMPUTE";
            // ShowDialog returns once CompleteWork closes the dialog. The log below is therefore
            // written after the job ends, whether it committed or rolled back.
            bkWorker.RunWorkerAsync();
            frmProgressDisplay = new Frm_ProgressBarDisplay();
            frmProgressDisplay.SetProgressDisplay(0, "请稍等，正在自动计算运费......1%");
            frmProgressDisplay.ShowDialog();
            MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = con;
                // strRecord records whether the customer prompt was answered Yes or No.
                string strMemo = "自动计算运费！" + strRecord;
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", DateTime.Now);
                cmd.Parameters.Add("?OptForm", "发件信息录入");
                cmd.Parameters.Add("?OptContent", strMemo);
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：01017X\n" + ex.ToString(), "提示");
            }
            finally
            {
                if (con != null)
                {
                    con.Close();
                }
            }
        }
        /// <summary>
        /// 导入发件表格中的客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_YTOFitZiKeCustomer_Click(object sender, EventArgs e)
        {
            // Reads customer names from a second spreadsheet. Where a name matches a customer's
            // alias in TB_CustomerTable, it sets that customer and its salesman on the grid row
            // with the same post number. Grid rows not found in the sheet keep their values, and
            // only the operation log is written to the database.
            if (dataGV_DataInput.Rows.Count <= 0)
            {
                MessageBox.Show("没有需要导入客户的发件记录！", "提示");
                return;
            }

            if (MessageBox.Show("确定需要导入发件表格中的客户么？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                Dictionary<string, string> CustomerSalesMan = new Dictionary<string, string>();//客户名称-业务员姓名对应字典
                // VIPPairs maps each alias to its customer name, and staCustomer maps a sheet post
                // number to the matched customer. staCompanyCustomer counts matched grid rows per
                // customer for the summary.
                Dictionary<string, string> VIPPairs = new Dictionary<string, string>();
                Dictionary<string, string> staCustomer = new Dictionary<string, string>();
                Dictionary<string, int> staCompanyCustomer = new Dictionary<string, int>();
                int nCount = 0;
                IWorkbook workbook;

                DataSet dset = new DataSet();//查找所有客户-业务员信息，并保存对应的字典中
                MySqlConnection con = new MySqlConnection(Cls_Common.strConnection);
                try
                {
                    con.Open();
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.Connection = con;
                    cmd.CommandText = "SELECT CustomerName,ZhiKeNameYTO,SalesmanName FROM TB_CustomerTable WHERE USERID=?USERID AND ZhiKeNameYTO != ''";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                    MySqlDataAdapter adapter = new MySqlDataAdapter(cmd);
                    adapter.Fill(dset);
                    for (int i = 0; i < dset.Tables[0].Rows.Count; i++)
                    {
                        if (dset.Tables[0].Rows[i]["ZhiKeNameYTO"].ToString().Trim().Length > 0)
                        {
                            // Dictionary.Add throws on a repeated key. Two customers with the same
                            // alias, or one customer listed twice, stop the run in the catch below
                            // before any grid row changes.
                            VIPPairs.Add(dset.Tables[0].Rows[i]["ZhiKeNameYTO"].ToString(), dset.Tables[0].Rows[i]["CustomerName"].ToString());
                            CustomerSalesMan.Add(dset.Tables[0].Rows[i]["CustomerName"].ToString(), dset.Tables[0].Rows[i]["SalesmanName"].ToString());
                        }
                    }

                    OpenFileDialog myOpenFile = new OpenFileDialog();
                    myOpenFile.Filter = "EXCEL文件|*.xls;*.xlsx";
                    if (myOpenFile.ShowDialog() == DialogResult.OK)
                    {
                        #region NPOI
                        strExcel = myOpenFile.FileName;//得到导入EXCEL文件的路径
                        using (FileStream fs = new FileStream(strExcel, FileMode.Open, FileAccess.Read))
                        {
                            if (strExcel.Substring(strExcel.LastIndexOf(".") + 1).ToLower() == "xls")
                            {
                                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                            }
                            else
                            {
                                workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);  //xls数据读入workbook

                            }
                        }
                            ISheet sheet = workbook.GetSheetAt(0);
                            IEnumerator rows = sheet.GetRowEnumerator();
                            // 表头的空格子补成空白单元格，使 Cells 的下标与列号一致
                            for (int c = 0; c < sheet.GetRow(0).LastCellNum; c++)
                                if (sheet.GetRow(0).GetCell(c) == null) sheet.GetRow(0).CreateCell(c);

                            int PostNoColumn = -1;
                            int CustomerNameColumn = -1;
                            // The header names depend on the carrier, and a sheet lacking either
                            // column is refused. InitForm shows this button only for these two
                            // carrier values.
                            if (Cls_Common.strExpressCompany == "圆通")
                            {
                                for (int j = 0; j < sheet.GetRow(0).Cells.Count; j++)
                                {
                                    if (sheet.GetRow(0).Cells[j].StringCellValue == "运单号" ||sheet.GetRow(0).Cells[j].StringCellValue == "运单号码")
                                    {
                                        PostNoColumn = j;
                                    }
                                    if (sheet.GetRow(0).Cells[j].StringCellValue == "发件客户名称" ||sheet.GetRow(0).Cells[j].StringCellValue == "客户姓名")
                                    {
                                        CustomerNameColumn = j;
                                    }
                                }
                                if (PostNoColumn == -1 || CustomerNameColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单号，发件客户名称》两项信息的表格!", "提示");
                                    return;
                                }
                            }
                            if (Cls_Common.strExpressCompany == "中通")
                            {
                                for (int j = 0; j < sheet.GetRow(0).Cells.Count; j++)
                                {
                                    if (sheet.GetRow(0).Cells[j].StringCellValue == "运单编号")
                                    {
                                        PostNoColumn = j;
                                    }
                                    if (sheet.GetRow(0).Cells[j].StringCellValue == "面单发放客户")
                                    {
                                        CustomerNameColumn = j;
                                    }
                                }
                                if (PostNoColumn == -1 || CustomerNameColumn == -1)
                                {
                                    MessageBox.Show("请导入含有《运单编号，面单发放客户》两项信息的表格!", "提示");
                                    return;
                                }
                            }
                            // As in the main import, the last row whose post number matches the
                            // pattern bounds the rows read.
                            int LastRow = 0;
                            for (int i = sheet.LastRowNum; i > 0; i--)
                            {
                                if (sheet.GetRow(i) != null && sheet.GetRow(i).Cells.Count > 0 && sheet.GetRow(i).GetCell(PostNoColumn) != null && Regex.IsMatch(sheet.GetRow(i).GetCell(PostNoColumn).ToString().Trim(), Cls_Common.strPostRegex))
                                {
                                    LastRow = i;
                                    break;
                                }
                            }
                            for (int rowno = sheet.FirstRowNum + 1; rowno <= LastRow; rowno++)
                            {
                                // Sheet names are trimmed before the lookup. A post number that
                                // appears twice among matched sheet rows throws in Add and stops
                                // the run with nothing applied to the grid.
                                if (sheet.GetRow(rowno).GetCell(CustomerNameColumn) != null && VIPPairs.ContainsKey(sheet.GetRow(rowno).GetCell(CustomerNameColumn).ToString().Trim()) == true)
                                {
                                    staCustomer.Add(sheet.GetRow(rowno).GetCell(PostNoColumn).ToString().Trim(), VIPPairs[sheet.GetRow(rowno).GetCell(CustomerNameColumn).ToString().Trim()]);
                                }
                            }
                            for (int i = 0; i <= dataGV_DataInput.Rows.Count - 1; i++)
                            {
                                // Grid post numbers are trimmed before the lookup. Example: two
                                // rows matching customer A and one matching B give nCount 3, with
                                // A counted 2 and B counted 1.
                                if (staCustomer.ContainsKey(dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()) == true)
                                {
                                    nCount++;

                                    dataGV_DataInput["columnCustomer", i].Value = staCustomer[dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()];
                                    // The salesman comes from CustomerSalesMan, which the same
                                    // query filled, so every matched customer has an entry.
                                    dataGV_DataInput["columnSalesman", i].Value = CustomerSalesMan[staCustomer[dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()]];
                                    if (staCompanyCustomer.ContainsKey(staCustomer[dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()]) == true)
                                    {
                                        staCompanyCustomer[staCustomer[dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()]] += 1;
                                    }
                                    else
                                    {
                                        staCompanyCustomer.Add(staCustomer[dataGV_DataInput["columnPostNo", i].Value.ToString().Trim()], 1);
                                    }
                                }
                            }

                            string strMemo = "圆通匹配直客运单的客户！";
                            strMemo = strMemo + "共： " + nCount.ToString() + "条！";
                            cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                            cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                            cmd.Parameters.Add("?OptTime", DateTime.Now);
                            cmd.Parameters.Add("?OptForm", "发件信息录入");
                            cmd.Parameters.Add("?OptContent", strMemo);
                            cmd.ExecuteNonQuery();
                        #endregion
                    }
                    // The summary is shown even when the file dialog was cancelled, and it then
                    // reports 0.
                    string strRecord = "";//刚导入的客户清单
                    strRecord = "合计成功导入发件表格中 " + nCount.ToString() + " 件的客户和业务员！";
                    if (nCount > 0)
                    {
                        strRecord += "\n其中：\n";
                        foreach (var item in staCompanyCustomer)
                        {
                            strRecord += "\t" + item.Key + " 共 " + item.Value + " 件\n";
                        }

                    }
                    MessageBox.Show(strRecord, "提示");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("忽略警告：01018X\n" + ex.ToString(), "提示");
                }
                finally
                {
                    if (con != null)
                    {
                        con.Close();
                    }
                    if (dset != null)
                    {
                        dset.Dispose();
                    }
                    // The dictionaries are local and are cleared here only to drop their entries.
                    if (staCompanyCustomer.Count > 0)
                    {
                        staCompanyCustomer.Clear();
                    }
                    if (CustomerSalesMan.Count > 0)
                    {
                        CustomerSalesMan.Clear();
                    }

                    if (staCustomer.Count > 0)
                    {
                        staCustomer.Clear();
                    }

                    if (VIPPairs.Count > 0)
                    {
                        VIPPairs.Clear();
                    }

                }
            }
        }

        /// <summary>
        /// 韵达客户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_YDCustomer_Click(object sender, EventArgs e)
        {
            // Frm_FitYDCustomer returns a list of post numbers plus one customer and salesman, and
            // each grid row whose post number is in the list gets both. Matching is exact and
            // untrimmed, nothing is written to the database, and the rows keep their
            // columnNeedSave values.
            if (dataGV_DataInput.Rows.Count <= 0)
            {
                MessageBox.Show("没有需要设置客户的快件！", "提示");
                return;
            }

            Frm_FitYDCustomer frmFitYDCustomer = new Frm_FitYDCustomer();
            if (frmFitYDCustomer.ShowDialog() == DialogResult.OK)
            {
                int nCount = 0;
                for (int i = 0; i < dataGV_DataInput.Rows.Count; i++)
                {
                    if (frmFitYDCustomer.lstPostNo.Contains(dataGV_DataInput.Rows[i].Cells["columnPostNo"].Value.ToString()))
                    {
                        dataGV_DataInput.Rows[i].Cells["columnCustomer"].Value = frmFitYDCustomer.strCustomer;
                        // Column lookup by name is case-insensitive in DataGridView, so
                        // "ColumnSalesman" finds columnSalesman.
                        dataGV_DataInput.Rows[i].Cells["ColumnSalesman"].Value = frmFitYDCustomer.strSalesman;
                        nCount++;
                    }
                }
                // The count covers grid rows changed, not the size of the returned list.
                MessageBox.Show("成功设置 " + nCount + " 个面单的客户!", "提示");
            }
        }
    }
}
