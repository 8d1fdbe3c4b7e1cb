/*
 * Reads up to six advertisement rows from tb_advertisement when the form is built and shows each
 * one in the picture box and label for its Position, 1 to 6. The link for each slot goes into
 * strLink at the same index. Clicking a picture box passes that slot's label text and stored link
 * to VisitAdvertisement, which opens the page, raises the VisitCount of the row with that name by
 * one and inserts a row into TB_OperatingLog. strLink and the label texts are the only state
 * shared between loading and clicking, so a click only acts on slots that InitAdvertisement
 * filled. Mouse enter and leave handlers only change the cursor and label colour.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using MySql.Data.MySqlClient;
using System.IO;
using System.Diagnostics;

namespace PostAccountManagement
{
    public partial class Frm_Advertisement : Form
    {
        //定义广告链接
        string[] strLink = new string[7];

        //构造函数
        public Frm_Advertisement()
        {
            // InitializeComponent must run before InitAdvertisement, because the loader writes
            // into the lb_ and picBox_ controls created there; called first, it would find them
            // null and show the 20001X message.
            InitializeComponent();
            //初始化图标
            Icon = PostAccountManagement.Properties.Resources.图标ico;
            //显示广告信息
            InitAdvertisement();
        }

        //---------------------------------显示广告信息---------------------------------

        //显示广告信息
        private void InitAdvertisement()
        {
            // The connection is created outside the try so the finally block can close it even
            // when Open itself throws.
            MySqlConnection myconn = new MySqlConnection(Cls_Common.strConnection);
            DataSet dsAdvert = new DataSet();

            try
            {
                myconn.Open();

                MySqlCommand mycmd = new MySqlCommand();
                mycmd.Connection = myconn;
                // The adapter keeps this command object and runs it at Fill time, so the
                // CommandText assigned below is the one used.
                MySqlDataAdapter myada = new MySqlDataAdapter(mycmd);

                //根据记录查询记录
                mycmd.CommandText = "SELECT Name AS 名称,Position AS 广告位,Pic AS 图片,Link AS 链接 FROM tb_advertisement WHERE POSITION >= '1' AND POSITION <= '6'";
                // The Chinese column aliases in the query are the keys used for every row lookup
                // below, so renaming an alias means changing each lookup too. Position is compared
                // with the quoted strings '1' and '6'.
                mycmd.Parameters.Clear();

                //初始化
                dsAdvert.Clear();
                //绑定数据
                myada.Fill(dsAdvert);

                // With no rows, the labels keep their designer text such as "lb_1", the pictures
                // stay empty and every strLink entry stays null, so clicks do nothing.
                if (dsAdvert.Tables[0].Rows.Count > 0)
                {
                    // Rows are handled in result order, and a later row with the same Position
                    // overwrites the earlier row's link, name and picture, so the last one wins.
                    for (int i = 0; i < dsAdvert.Tables[0].Rows.Count; i++)
                    {
                        // Each row is compared with all six slot numbers, but one Position value
                        // can match only one block. strLink[0] is never written, so array index
                        // and slot number stay the same.
                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 1)
                        {
                            //链接
                            strLink[1] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_1.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            // A NULL picture cannot be cast to Byte[]. The resulting exception
                            // ends the loop, so rows after it are not shown and the 20001X message
                            // appears.
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            // The byte array holds the encoded image file, and Image.FromStream
                            // reads its format from the data.
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_1.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }

                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 2)
                        {
                            //链接
                            strLink[2] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_2.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_2.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }

                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 3)
                        {
                            //链接
                            strLink[3] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_3.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_3.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }

                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 4)
                        {
                            //链接
                            strLink[4] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_4.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_4.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }

                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 5)
                        {
                            //链接
                            strLink[5] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_5.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_5.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }

                        if (Convert.ToInt32(dsAdvert.Tables[0].Rows[i]["广告位"]) == 6)
                        {
                            //链接
                            strLink[6] = dsAdvert.Tables[0].Rows[i]["链接"].ToString();
                            //名称
                            lb_6.Text = dsAdvert.Tables[0].Rows[i]["名称"].ToString();
                            //图片
                            Byte[] image = (Byte[])dsAdvert.Tables[0].Rows[i]["图片"];
                            MemoryStream MSMySQLImg = new MemoryStream(image);
                            picBox_6.Image = Image.FromStream(MSMySQLImg);
                            MSMySQLImg.Dispose();
                        }
                    }
                }
            }
            catch (MySqlException sqlex)
            {
                //错误提示
                MessageBox.Show("忽略警告：20001S" + "\n" + sqlex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                //错误提示
                MessageBox.Show("忽略警告：20001X" + "\n" + ex.ToString(), "提示");
            }
            finally
            {
                // Runs after success and after either catch, so the connection is released
                // whichever message was shown.
                myconn.Close();
            }
        }

        //点击广告图标
        private void VisitAdvertisement(string strName, string strLink)
        {
            // A slot that got no row still has a null link, so its click returns here before any
            // database work.
            if (string.IsNullOrEmpty(strLink))
            {
                return;
            }

            //仅打开 http/https 网页链接
            Uri uriLink;
            // Only absolute http or https links reach Cls_Common.GoToWebPage. Relative text, file paths and
            // other schemes return here without opening anything, counting the visit or writing a
            // log entry.
            if (!Uri.TryCreate(strLink.Trim(), UriKind.Absolute, out uriLink)
                || (uriLink.Scheme != Uri.UriSchemeHttp && uriLink.Scheme != Uri.UriSchemeHttps))
            {
                return;
            }

            // The count and log are written only after the browser launch has returned. If
            // Cls_Common.GoToWebPage throws, the 20002X message shows it and the visit is not
            // counted.
            MySqlConnection myconn = new MySqlConnection(Cls_Common.strConnection);
            try
            {
                //打开链接
                Cls_Common.GoToWebPage(uriLink.AbsoluteUri);

                // The connection is opened only here, after the page launch, so a failed launch
                // never touches the database.
                myconn.Open();
                Int32 nCount;
                //用以查询访问次数
                MySqlCommand mycmd1 = new MySqlCommand();
                mycmd1.Connection = myconn;
                mycmd1.CommandText = "SELECT VisitCount FROM tb_advertisement WHERE NAME=?NAME";
                mycmd1.Parameters.Clear();
                // The name is the clicked slot's label text, so the counter is found by
                // advertisement name, not by position. When no row matches, ExecuteScalar returns
                // null, Convert.ToInt32 turns that into 0 and nCount becomes 1. A NULL VisitCount
                // comes back as DBNull instead, and the conversion throws, giving the 20002X
                // message.
                mycmd1.Parameters.Add("?NAME", strName);
                //新访问次数
                nCount = Convert.ToInt32(mycmd1.ExecuteScalar()) + 1;

                //记录访问次数
                MySqlCommand mycmd2 = new MySqlCommand();
                mycmd2.Connection = myconn;
                // Every row sharing this name gets the same new count. If no row matches, zero
                // rows change and no error is raised.
                mycmd2.CommandText = "UPDATE tb_advertisement SET VisitCount=?VisitCount WHERE NAME=?NAME";

                mycmd2.Parameters.Clear();
                mycmd2.Parameters.Add("?NAME", strName);
                mycmd2.Parameters.Add("?VisitCount", nCount);
                //执行
                mycmd2.ExecuteNonQuery();

                //记录操作日志
                String strOptContent = "打开 " + strName + " ！";
                MySqlCommand mycmd3 = new MySqlCommand();
                mycmd3.Connection = myconn;

                // The user ID and login sequence number come from Cls_Common. The time is the
                // local clock when the row is written, and OptForm is the same text as the window
                // title.
                mycmd3.CommandText = "INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) " + "VALUES(?UserID,?LogInNo,?OptTime,?OptForm,?OptContent)";
                mycmd3.Parameters.Clear();
                mycmd3.Parameters.Add("?UserID", Cls_Common.strUserID);
                mycmd3.Parameters.Add("?LogInNo", Cls_Common.nLogSeqNo);
                mycmd3.Parameters.Add("?OptTime", DateTime.Now);
                mycmd3.Parameters.Add("?OptForm", "淘宝精品推荐");
                mycmd3.Parameters.Add("?OptContent", strOptContent);
                //执行
                mycmd3.ExecuteNonQuery();
            }
            catch (MySqlException sqlex)
            {
                //错误提示
                MessageBox.Show("忽略警告：20002S" + "\n" + sqlex.ToString(), "提示");
            }
            catch (Exception ex)
            {
                //错误提示
                MessageBox.Show("忽略警告：20002X" + "\n" + ex.ToString(), "提示");
            }
            finally
            {
                // Closes the connection on every path, including when it was never opened because
                // the page launch threw.
                myconn.Close();
            }
        }

        #region 单击事件
        /// <summary>
        /// Each click handler passes its own label and the strLink entry with the same number.
        /// Renumbering a slot means changing both together.
        /// </summary>
        private void picBox_1_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_1.Text, strLink[1]);
        }

        private void picBox_2_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_2.Text, strLink[2]);
        }

        private void picBox_3_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_3.Text, strLink[3]);
        }

        private void picBox_4_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_4.Text, strLink[4]);
        }

        private void picBox_5_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_5.Text, strLink[5]);
        }

        private void picBox_6_Click(object sender, EventArgs e)
        {
            //点击广告图标
            VisitAdvertisement(lb_6.Text, strLink[6]);
        }
        #endregion

        #region 鼠标移入移出事件
        //鼠标移入1
        private void picBox_1_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_1.Cursor = Cursors.Hand;
            // HighlightText is the system colour for selected text, so the label changes colour
            // while the pointer is over the picture.
            lb_1.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移入2
        private void picBox_2_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_2.Cursor = Cursors.Hand;
            lb_2.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移入3
        private void picBox_3_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_3.Cursor = Cursors.Hand;
            lb_3.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移入4
        private void picBox_4_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_4.Cursor = Cursors.Hand;
            lb_4.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移入5
        private void picBox_5_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_5.Cursor = Cursors.Hand;
            lb_5.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移入6
        private void picBox_6_MouseEnter(object sender, EventArgs e)
        {
            //改变鼠标样式
            picBox_6.Cursor = Cursors.Hand;
            lb_6.ForeColor = SystemColors.HighlightText;
        }

        //鼠标移出
        private void picBox_1_MouseLeave(object sender, EventArgs e)
        {
            // Only the label colour is reset. The Hand cursor stays on the picture box, which does
            // no harm because a control's cursor only shows while the pointer is over it.
            lb_1.ForeColor = SystemColors.ControlText;
        }
        private void picBox_2_MouseLeave(object sender, EventArgs e)
        {
            lb_2.ForeColor = SystemColors.ControlText;    
        }
        private void picBox_3_MouseLeave(object sender, EventArgs e)
        {
            lb_3.ForeColor = SystemColors.ControlText;    
        }
        private void picBox_4_MouseLeave(object sender, EventArgs e)
        {
            lb_4.ForeColor = SystemColors.ControlText;
        }
        private void picBox_5_MouseLeave(object sender, EventArgs e)
        {
            lb_5.ForeColor = SystemColors.ControlText;    
        }
        private void picBox_6_MouseLeave(object sender, EventArgs e)
        {
            lb_6.ForeColor = SystemColors.ControlText;    
        }
        #endregion

    }
}
