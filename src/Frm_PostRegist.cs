/*
 * Registers a range of 12- or 13-digit numbers against a customer and salesman for the current
 * user (Cls_Common.strUserID). On construction the form fills the customer and salesman
 * drop-downs, and choosing a customer looks up and selects that customer's salesman. Clicking the
 * register button starts a BackgroundWorker whose DoWork runs ReleasePost while a modal progress
 * dialog is shown; ProgessChanged updates that dialog and CompleteWork closes it. ReleasePost
 * validates the range, then inserts a TB_PostManagement row, calls the pdrRegistPost procedure and
 * writes a TB_OperatingLog row inside one transaction. Leave handlers rewrite the typed text
 * through Cls_Common.QuanJiaoToBanJiao.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;

namespace PostAccountManagement
{
    /// <summary>
    /// 面单登记逻辑
    /// </summary>
    public partial class Frm_PostRegist : Form
    {
        /// <summary>
        /// Created anew on each register click; ProgessChanged and CompleteWork both act on
        /// whichever instance this holds.
        /// </summary>
        private Frm_ProgressBarDisplay frmProgressDisplay;
        /// <summary>
        /// One worker for the form's lifetime; its handlers are attached once, in
        /// DefineBackWorkFunction.
        /// </summary>
        private BackgroundWorker bkWorker = new BackgroundWorker();

        public Frm_PostRegist()
        {
            // Must run first: InitFrm fills combo boxes that this call creates.
            InitializeComponent();
            this.Icon = Properties.Resources.图标ico;
            InitFrm();
            DefineBackWorkFunction();
        }

        #region 画面初始化
        private void InitFrm()
        {
            // One DataSet serves both queries and is disposed in finally.
            DataSet ds = new DataSet();

            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);

            try
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                MySqlDataAdapter adpt = new MySqlDataAdapter(cmd);


                // Setting SelectedIndex below raises cmb_Customer_SelectedValueChanged, which
                // InitializeComponent has already wired, so a salesman lookup runs during startup.
                cmb_Customer.Items.Clear();
                cmd.CommandText = "SELECT distinct(CustomerName) FROM tb_customertable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                adpt.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_Customer.Items.Add(ds.Tables[0].Rows[i]["CustomerName"]);
                }
                // A blank first entry is inserted and selected, so nothing is chosen by default.
                cmb_Customer.Items.Insert(0, "");
                cmb_Customer.SelectedIndex = 0;

                cmb_Salesman.Items.Clear();
                // Empties the rows left by the customer query, so after the next Fill, Tables[0]
                // holds only salesman rows.
                ds.Clear();
                cmd.CommandText = "SELECT distinct(SalesmanName) FROM tb_salesmantable WHERE USERID=?USERID ORDER BY SeqNo";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                adpt.Fill(ds);
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    cmb_Salesman.Items.Add(ds.Tables[0].Rows[i]["SalesmanName"]);
                }
                cmb_Salesman.Items.Insert(0, "");
                cmb_Salesman.SelectedIndex = 0;
            }
            catch (MySqlException ex)
            {
                // Either failure only shows a message; the form still opens, with whatever items
                // were added before the error.
                MessageBox.Show("忽略警告：14001S\n" + ex, "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：14001X\n" + ex, "提示");
            }
            finally
            {
                // Runs on success and on failure, so the connection never stays open.
                if (conn != null) conn.Close();
                if (ds != null) ds.Dispose();
            }

            return;
        }

        #endregion

        #region 登记动作
        private void btn_Regist_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this handler until CompleteWork closes the dialog at the end of
            // the background work.
            bkWorker.RunWorkerAsync();
            frmProgressDisplay = new Frm_ProgressBarDisplay();
            frmProgressDisplay.ShowDialog();
        }

        /// <summary>
        /// This runs on the worker thread. It reads the controls, shows its message boxes and closes
        /// the form on the form's thread through Invoke (under Mono a window may only be used on its
        /// own thread). Every exit, including
        /// validation returns and caught exceptions, ends DoWork normally, so CompleteWork always
        /// closes the progress dialog.
        /// </summary>
        private void ReleasePost(object sender, DoWorkEventArgs e)
        {
            Int64 nFrom, nTo;
            Int32 nCount = 0;
            String strUnusePost;
            Int32 nSeqNo;

            MySqlConnection conn = new MySqlConnection(Cls_Common.strConnection);
            MySqlTransaction tran = null;
            try
            {
                // 画面的输入在画面的线程上取出
                string strFrom = "", strTo = "", strCustomer = "", strSalesman = "", strRemarks = "";
                // Invoke waits for the delegate, so all five strings are filled before validation
                // reads them.
                this.Invoke((MethodInvoker)delegate
                {
                    strFrom = this.tb_PostNoFrom.Text.Trim();
                    strTo = this.tb_PostNoTo.Text.Trim();
                    strCustomer = cmb_Customer.SelectedItem.ToString();
                    strSalesman = cmb_Salesman.SelectedItem.ToString();
                    strRemarks = tb_Remarks.Text;
                });
                #region 面单的统计
                // Each end of the range must be 12 or 13 digits with nothing else; a single bad
                // end stops the registration.
                if (Regex.IsMatch(strFrom, @"^\d{12,13}$") == false || Regex.IsMatch(strTo, @"^\d{12,13}$") == false)
                {
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("目前仅支持12位或13位数字的面单编号的登记！", "提示"); });
                    return;
                }
                // At most 13 digits (under 10^13), so the value always fits in Int64.
                nFrom = Convert.ToInt64(strFrom);
                nTo = Convert.ToInt64(strTo);
                // Orders the range so either end can be typed first: 200 and 100 become nFrom 100,
                // nTo 200.
                if (nFrom > nTo)
                {
                    Int64 nTemp;
                    nTemp = nFrom;
                    nFrom = nTo;
                    nTo = nTemp;
                }
                // The count is checked as Int64 before it is converted, so a gap wider than Int32
                // also gets the 1000-limit message.
                if (nTo - nFrom + 1 > 1000)
                {
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("面单数量超过1000，请重新录入单号！", "提示"); });
                    return;
                }
                // The check above keeps this at 1..1000, so the Int32 conversion cannot overflow.
                nCount = Convert.ToInt32(nTo - nFrom + 1);

                // Same-box rule: nTo must stay below the next multiple of 1000 above nFrom. For
                // nFrom 123456789012, 123456789 + 1 gives 123456790000, so nTo may run up to
                // 123456789999. This works together with the 1000-count limit.
                if (nTo >= ((nFrom / 1000) + 1) * 1000)
                {
                    this.Invoke((MethodInvoker)delegate { MessageBox.Show("请录入同一箱面单的单号！", "提示"); });
                    return;
                }

                #endregion

                #region 编辑该箱面单，未使用的单号
                // Builds the string by appending the decimal text of every number from nFrom to
                // nTo in ascending order; it is stored in the UnusePost column.
                strUnusePost = "";
                Int64 nCnt;
                for (nCnt = nFrom; nCnt <= nTo; nCnt++)
                {
                    strUnusePost += Convert.ToString(nCnt);
                }
                #endregion

                #region 存储面单信息
                conn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = conn;
                // 登记行、存储过程及日志在一个事务中，出错时全部撤销
                tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                // MAX returns DBNull when this user has no rows yet, so the first registration
                // gets SeqNo 1 and later ones get the current maximum plus 1.
                cmd.CommandText = "SELECT MAX(SeqNo) from TB_PostManagement where userid=?UserID";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                if (cmd.ExecuteScalar() != System.DBNull.Value)
                {
                    nSeqNo = Convert.ToInt32(cmd.ExecuteScalar()) + 1;
                }
                else
                {
                    nSeqNo = 1;
                }
                // The row is written before the procedure runs. A procedure error rolls it back
                // with the rest of the transaction.
                cmd.CommandText = "INSERT INTO TB_PostManagement(UserID,SeqNo,PostFrom,PostTo,RegistDate,PostCount,ToCustomer,ToSalesman,UsePercent,UseCount,UnusePost,Remarks) VALUES(?UserID,?SeqNo,?PostFrom,?PostTo,?RegistDate,?PostCount,?ToCustomer,?ToSalesman,?UsePercent,?UseCount,?UnusePost,?Remarks)";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                cmd.Parameters.Add("?SeqNo", nSeqNo);
                cmd.Parameters.Add("?PostFrom", nFrom.ToString());
                cmd.Parameters.Add("?PostTo", nTo.ToString());
                cmd.Parameters.Add("?RegistDate", Cls_Common.GetDBDateTime());
                cmd.Parameters.Add("?PostCount", nCount.ToString());
                cmd.Parameters.Add("?ToCustomer", strCustomer);
                cmd.Parameters.Add("?ToSalesman", strSalesman);
                cmd.Parameters.Add("?UsePercent", "0");
                cmd.Parameters.Add("?UseCount", "0");
                cmd.Parameters.Add("?UnusePost", strUnusePost);
                cmd.Parameters.Add("?Remarks", strRemarks);
                cmd.ExecuteNonQuery();
                #endregion

                #region 调用存储过程
                // The procedure receives every number in the range, so its parameter size grows
                // with nCount, up to 1000 numbers.
                string strMsg = "";
                cmd.CommandText = "pdrRegistPost";
                cmd.CommandType = CommandType.StoredProcedure;
                //生成存储过程过程所需字符串
                //用户编号-登记时间-操作流水号,客户-业务员-面单1|面单2……面单N
                strMsg = Cls_Common.strUserID + Cls_Common.strFlag + nSeqNo.ToString() + Cls_Common.strFlag + Cls_Common.GetDBDateTime().ToString() + Cls_Common.strFlag + strCustomer + Cls_Common.strFlag;
                strMsg += strSalesman + Cls_Common.strFlag;
                // Every number is followed by strFlag, including the last one.
                for (nCnt = nFrom; nCnt <= nTo; nCnt++)
                {
                    strMsg += nCnt.ToString() + Cls_Common.strFlag;
                    ///进度控制
                    bkWorker.ReportProgress(Convert.ToInt32(((nCnt - nFrom + 1) * 100) / nCount));
                    ///进度控制
                }
                cmd.Parameters.Clear();
                // MediumText is used because the message carries every number in the range.
                cmd.Parameters.Add("@strMsg", MySqlDbType.MediumText);
                cmd.Parameters["@strMsg"].Value = strMsg;
                cmd.Parameters.Add("@nCount", MySqlDbType.Int32);
                cmd.Parameters["@nCount"].Value = nCount;
                cmd.ExecuteNonQuery();
                #endregion

                #region 记录操作日志
                string strLogInfo;
                strLogInfo = "登记 " + nFrom.ToString() + " 至 " + nTo.ToString() + " 的面单！";
                strLogInfo = strLogInfo + "客户-" + strCustomer + ",业务员-" + strSalesman + "。";
                cmd.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                // Resets the type from StoredProcedure, which the previous command set, so the
                // INSERT runs as plain SQL.
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?UserID", Cls_Common.strUserID);
                // The log row carries Cls_Common.nLogSeqNo, and its time comes from the local
                // clock, while RegistDate above comes from Cls_Common.GetDBDateTime.
                cmd.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                cmd.Parameters.Add("?OptTime", System.DateTime.Now);
                cmd.Parameters.Add("?OptForm", "面单登记");
                cmd.Parameters.Add("?OptContent", strLogInfo);
                cmd.ExecuteNonQuery();
                #endregion
                // The row, the procedure's work and the log become visible together only here.
                tran.Commit();

                // DialogResult OK tells the form that opened this one that a registration was
                // saved.
                this.Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show("登记成功！", "提示");
                    DialogResult = DialogResult.OK;
                    this.Close();
                });

            }
            catch (MySqlException ex)
            {
                // tran is still null if the failure came before BeginTransaction, such as a failed
                // Open, and then there is nothing to roll back.
                if (tran != null) tran.Rollback();
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：14002S\n" + ex, "提示"); });
            }
            catch (Exception ex)
            {
                if (tran != null) tran.Rollback();
                this.Invoke((MethodInvoker)delegate { MessageBox.Show("忽略警告：14002X\n" + ex, "提示"); });
            }
            finally
            {
                // Closes the connection on every exit, including the validation returns above.
                if (conn != null) conn.Close();
            }

        }
        #endregion

        #region 退出动作
        private void btn_Quit_Click(object sender, EventArgs e)
        {
            // Answering No leaves the form open with its inputs unchanged.
            if (MessageBox.Show("确定退出该画面么？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Close();
            }
        }
        #endregion

        #region 面单格式化
        private void tb_PostNoFrom_Leave(object sender, EventArgs e)
        {
            // Trimmed and rewritten when focus leaves, before ReleasePost reads the box.
            this.tb_PostNoFrom.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_PostNoFrom.Text.Trim(), "");
        }

        private void tb_PostNoTo_Leave(object sender, EventArgs e)
        {
            this.tb_PostNoTo.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_PostNoTo.Text.Trim(), "");
        }
        #endregion

        #region 将客户对应的业务员带出
        /// <summary>
        /// Looks up the salesman stored for the chosen customer and selects that name in
        /// cmb_Salesman.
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
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", Cls_Common.strUserID);
                cmd.Parameters.Add("?CustomerName", cmb_Customer.SelectedItem.ToString());
                // ExecuteScalar returns null when no row matches, for example with the blank
                // customer entry; cmb_Salesman then keeps its current selection.
                if (cmd.ExecuteScalar() != null)
                {
                    cmb_Salesman.SelectedItem = cmd.ExecuteScalar();
                }
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("忽略警告：14003S\n" + ex, "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：14003X\n" + ex, "提示");
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }
        #endregion

        #region 初始化后台线程
        private void DefineBackWorkFunction()
        {
            //设置对跨线程操作不进行捕获
            Control.CheckForIllegalCrossThreadCalls = false;

            // ReportProgress in ReleasePost throws InvalidOperationException unless this is true.
            bkWorker.WorkerReportsProgress = true;     //向主窗体报告进度
            bkWorker.WorkerSupportsCancellation = true;//支持异步

            // DoWork runs on a thread-pool thread; ProgressChanged and RunWorkerCompleted are
            // raised through the SynchronizationContext captured when RunWorkerAsync is called,
            // which is the form's thread here.
            bkWorker.DoWork += new DoWorkEventHandler(DoWork);
            bkWorker.ProgressChanged += new ProgressChangedEventHandler(ProgessChanged);
            bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CompleteWork);
        }

        /// <summary>
        /// 后台线程做的事情
        /// </summary>
        /// <param name="sender">后台线程</param>
        /// <param name="e">DoWork后台操作参数</param>
        public void DoWork(object sender, DoWorkEventArgs e)
        {
            //数据处理
            ReleasePost(bkWorker, e);
        }

        /// <summary>
        /// 线程改变时候进度条设置
        /// </summary>
        /// <param name="sender">后台线程</param>
        /// <param name="e">进度改变的参数</param>
        public void ProgessChanged(object sender, ProgressChangedEventArgs e)
        {
            //进度显示
            frmProgressDisplay.SetProgressDisplay(e.ProgressPercentage, "请稍等，正在登记面单......" + Convert.ToString(e.ProgressPercentage) + "%");
        }

        /// <summary>
        /// 线程完成
        /// </summary>
        /// <param name="sender">后台线程</param>
        /// <param name="e">完成后台线程工作后的参数</param>
        public void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog ends ShowDialog in btn_Regist_Click; this runs whether
            // ReleasePost succeeded, returned early or caught an error.
            frmProgressDisplay.Close();
        }
        #endregion

        private void tb_Remarks_Leave(object sender, EventArgs e)
        {
            // Same treatment as the two number boxes; the rewritten text is what ReleasePost
            // stores as Remarks.
            this.tb_Remarks.Text = Cls_Common.QuanJiaoToBanJiao(this.tb_Remarks.Text.Trim(), "");
        }
    }
}
