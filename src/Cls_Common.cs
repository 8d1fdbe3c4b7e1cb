/*
 * Shared static state and helpers for a WinForms client that keeps postal price tables in a MySQL
 * database. The session fields (user, area, fees, limits) are plain statics that other code fills
 * in and reads, and the connection string is built once when the class is first used. The database
 * helpers (server time, price-table name check, price-table delete) each open their own connection
 * from strConnection, filter by strUserID, and close the connection in a finally block. The grid
 * helpers are meant to run from a DataGridView RowPostPaint handler, and the text helper
 * normalises full-width input before validating it by field type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Text.RegularExpressions;
using System.Text;
using System.Security.Cryptography;

namespace PostAccountManagement
{
    class Cls_Common
    {
        /// <summary>
        /// Set once when the type initialises; if decryption throws, getString returns an empty
        /// string, and every later database helper then fails at Open and falls into its own catch.
        /// </summary>
        public static string strConnection = getString();

        /// <summary>
        /// Used as the ?USERID parameter by every query here, so it must be set before
        /// IsExistPriceName or DeletePriceTable is called, or they match no user's rows.
        /// </summary>
        public static string strUserID;
        public static string strUserName;
        public static int nAuthority;
        
        public static string strArea;       // 区域
        public static string strProvince;   // 省
        public static string strCity;       // 市
        //开通快递公司，由多个快递公司的编码以分隔符连接而成
        public static string strExpressCompany;

        public static string strZoneName;
        public static string strUserType;
        public static int nComputeTransferFee;
        public static int nFitType;
        public static string strMAC;
        public static DataSet dsetTransferFee;  
        public static string strTransferFeeTableName;
        public static DateTime dtEndTime;
        public static int nFreeDays;
        public static int nLogSeqNo;
        public static string strCurrentLowestVersion;
        public static int nPostTop;
        public static int nRegistTop;
        public static int nTimeTicks;
        public static string strFlag = "[{";

        /// <summary>
        /// Accepts a whole string of exactly 10, 12, 13 or 18 digits, or a capital D followed by 11
        /// digits; for example "D12345678901" passes, but "d12345678901" and an 11-digit number do
        /// not.
        /// </summary>
        public static string strPostRegex = "(^\\d{10}$)|(^\\d{12}$)|(^\\d{13}$)|(^\\d{18}$)|(^D[0-9]{11}$)";

        //增加读取数据时统一取得的时间
        private static bool bTimeFromServer = true;

        /// <summary>
        /// Offset of server time from local time in whole minutes, with the fraction dropped; 0
        /// until the first successful read.
        /// </summary>
        private static int nMinutes = 0;

        // 称量补贴比例
        public static decimal dmlInvoicePercent;
        // 末票出票快递费单价
        public static decimal dmlPostPrice;

        //其它帐单计算费用补贴比例
        public static int nOtherPayAddPercent;
        public static int nOtherPayReceivePercent;

        //用于按目的地设置的上4位和下4位的当前使用号码
        //key:NextPosterIDByDestn_[目的地]_[上下区分]
        public static Dictionary<string, int> dicDestnSeqNo = new Dictionary<string, int>();
        

        /// <summary>
        /// Joins the decrypted text with "Allow Zero Datetime=True", so the decrypted part has to
        /// end with a separator for that option to parse as its own key; any exception gives back
        /// an empty string.
        /// </summary>
        private static string getString()
        {
            string strReturn = "";
            try
            { // encrypted connection string and its key
                string strKey = "<RSA_PRIVATE_KEY>";
                string strEncrString = "<ENCRYPTED_CONNECTION_STRING>";
                // decrypt key & build connection string
                strReturn = RSAHelper.DecryptString(strEncrString, strKey) + "Allow Zero Datetime=True";
            }
            catch
            {
                strReturn = "";
            }
            return strReturn;
        }

        //对DataGridView表格进行一些设置
        public static void SetDataGridView(object sender, DataGridViewRowPostPaintEventArgs e, DataGridView dataGV)
        {
            // Row-number header: the rectangle is the header cell narrowed by 4 pixels, and the
            // text is RowIndex + 1, so row 0 shows "1", right-aligned and centred vertically.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGV.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGV.RowHeadersDefaultCellStyle.Font, rectangle, dataGV.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            // Sizing depends only on the header text, so columns whose headers match none of these
            // keep their width; this loop runs again on every row repaint and sets the same values
            // each time.
            for (int i = 0; i < dataGV.Columns.Count; i++)
            {
                //把单号和时间的列表栏目宽度设为170
                if (dataGV.Columns[i].HeaderText == "单号" || dataGV.Columns[i].HeaderText == "发件时间" ||
                    dataGV.Columns[i].HeaderText == "面单发放时间" || dataGV.Columns[i].HeaderText == "中转费表名称" || 
                    dataGV.Columns[i].HeaderText == "价格表名称" || dataGV.Columns[i].HeaderText == "登记日期" ||
                    dataGV.Columns[i].HeaderText == "统计日期" || dataGV.Columns[i].HeaderText == "启用日期")
                {
                    dataGV.Columns[i].Width = 170;
                }
                //把客户名称的列表栏目宽度设为150
                else if (dataGV.Columns[i].HeaderText == "客户名称")
                {
                    dataGV.Columns[i].Width = 150;
                }
                //把消息标题的列表栏目宽度设为500
                else if (dataGV.Columns[i].HeaderText == "消息标题")
                {
                    dataGV.Columns[i].Width = 500;
                }
                else if (dataGV.Columns[i].HeaderText == "发布日期" || dataGV.Columns[i].HeaderText == "起始单号" || dataGV.Columns[i].HeaderText == "截止单号")
                {
                    dataGV.Columns[i].Width = 150;
                }
                //隐藏消息内容
                else if (dataGV.Columns[i].HeaderText == "消息内容")
                {
                    dataGV.Columns[i].Visible = false;
                }
            }
        }

        //对DataGridView表格（消息中心）进行一些设置
        public static void SetDataGridView_Message(object sender, DataGridViewRowPostPaintEventArgs e, DataGridView dataGV)
        {
            // Same 1-based row number drawing as SetDataGridView.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGV.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dataGV.RowHeadersDefaultCellStyle.Font, rectangle, dataGV.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            // Hides both the message body and the read-flag column; the flag column stays in the
            // grid so the colour loop below can still read it.
            for (int i = 0; i < dataGV.Columns.Count; i++)
            {
                //把消息标题的列表栏目宽度设置为500
                if (dataGV.Columns[i].HeaderText == "消息标题")
                {
                    dataGV.Columns[i].Width = 500;
                }
                else if (dataGV.Columns[i].HeaderText == "发布日期")
                {
                    dataGV.Columns[i].Width = 200;
                }
                else if (dataGV.Columns[i].HeaderText == "消息内容"|| dataGV.Columns[i].HeaderText == "已读标记")
                {
                    dataGV.Columns[i].Visible = false;
                }
            }
            // Every row must have a cell in a column named 已读标记 with a non-null value, because
            // ToString is called on it directly; only the exact text "未读" turns the row red, and
            // any other value turns it black.
            for (int i = 0; i < dataGV.Rows.Count; i++)
            {
                if (dataGV.Rows[i].Cells["已读标记"].Value.ToString() == "未读")
                {
                    dataGV.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                else
                {
                    dataGV.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                }
            }
        }

        //取得数据库的时间
        public static DateTime GetDBDateTime()
        {
            // The first successful read sets the offset and clears the flag; a failed or null read
            // leaves the flag set, so the next call queries the server again.
            if (bTimeFromServer == true)
            {
                DateTime dBDateTime = new DateTime();
                MySqlConnection myConn = new MySqlConnection(strConnection);
                try
                {
                    myConn.Open();
                    MySqlCommand myCmd = new MySqlCommand();
                    myCmd.Connection = myConn;
                    myCmd.CommandText = "SELECT Now()";
                    if (myCmd.ExecuteScalar() != null)
                    {
                        dBDateTime = Convert.ToDateTime(myCmd.ExecuteScalar());
                        // Offset example: server 10:05:30 against local 10:00:00 gives 5.5
                        // minutes, which the int cast truncates to 5, so later calls can be up to
                        // a minute off; negative offsets truncate toward zero.
                        nMinutes = (int)new System.TimeSpan(dBDateTime.Ticks - DateTime.Now.Ticks).TotalMinutes;
                        bTimeFromServer = false;
                    }
                    else
                    {
                        dBDateTime = DateTime.Now;
                    }
                }
                catch (MySqlException ex)
                {
                    // Both catch branches show the error and fall back to local time, so callers
                    // always get a DateTime and never an exception.
                    MessageBox.Show("忽略警告：17001S\n" + ex.ToString(), "提示");
                    dBDateTime = DateTime.Now;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("忽略警告：17001X\n" + ex.ToString(), "提示");
                    dBDateTime = DateTime.Now;
                }
                finally
                {
                    if (myConn != null) myConn.Close();
                }
                return dBDateTime;
            }
            else
            {
                // Cached path: local clock plus the stored whole-minute offset, with no database
                // round trip.
                return DateTime.Now.AddMinutes(nMinutes);
            }
        }

        //跳转到网页（也用于打开导出的文件）
        public static void GoToWebPage(string strLink)
        {
            // Mono 下 Process.Start 不经 xdg-open 打开网址或文件，故直接调用 xdg-open
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + strLink + "\"");
            else
                System.Diagnostics.Process.Start(strLink);
        }

        //数据库中的空值（NULL）按 0 计（合计用）
        public static decimal DBValueToDecimal(object objValue)
        {
            // NULL and DBNull both count as 0 so sums skip missing values; any other value goes
            // through Convert.ToDecimal, which throws on text that is not a number.
            return objValue == null || objValue == DBNull.Value ? 0 : Convert.ToDecimal(objValue);
        }

        //全角转换为半角
        public static string QuanJiaoToBanJiao(string strQJ, string strType)
        {
            // 全角= 半角+65248;除空格    0x3000( 全角)    0x20( 半角)

            try
            {
                //字符数组
                char[] chars = strQJ.ToCharArray();

                // Each character is encoded as two little-endian UTF-16 bytes, so index 1 holds
                // the high byte; a high byte of 0xFF marks the full-width block, and the
                // full-width space U+3000 has high byte 0x30, so it is left unchanged.
                for (int i = 0; i < chars.Length; i++)
                {
                    byte[] bytes = System.Text.Encoding.Unicode.GetBytes(chars, i, 1);
                    if (bytes.Length == 2)
                    {
                        if (bytes[1] == 255)
                        {
                            // Adding 32 to the low byte and zeroing the high byte subtracts
                            // 0xFEE0; for example, full-width '１' (U+FF11) has low byte 0x11, 0x11
                            // + 0x20 = 0x31, which is '1'.
                            bytes[0] = (byte)(bytes[0] + 32);
                            bytes[1] = 0;
                            chars[i] = System.Text.Encoding.Unicode.GetChars(bytes)[0];
                        }
                    }
                }
                String result = new string(chars);

                // After conversion, strType picks the check: "金额" needs digits with an optional
                // one or two decimals ("12.5" passes, "12.345" fails); any other strType returns
                // the converted text unchecked.
                if (strType == "金额" && !System.Text.RegularExpressions.Regex.IsMatch(result, "^\\d+(\\.\\d{1,2})?$"))
                {
                    MessageBox.Show("您输入的价格格式不正确，请重新输入！", "提示");
                    return "0";
                }
                else if (strType == "重量" && !System.Text.RegularExpressions.Regex.IsMatch(result, "^\\d+$"))
                {
                    MessageBox.Show("您输入的重量格式不正确，请重新输入！", "提示");
                    // Each failed check shows a message and returns a fixed fallback instead of
                    // the input ("0", "1", "0" or "---"), so callers get a usable default and
                    // never null.
                    return "1";
                }
                else if (strType == "附加重量" && !System.Text.RegularExpressions.Regex.IsMatch(result, "^0(\\.[0-4])?$"))
                {
                    MessageBox.Show("您输入的附加重量不正确，可输入重量为0.1--0.4之间，请重新输入！", "提示");
                    return "0";
                }
                else if (strType == "单号" && !System.Text.RegularExpressions.Regex.IsMatch(result, strPostRegex))
                {
                    MessageBox.Show("您输入的单号格式不正确，请重新输入！", "提示");
                    return "---";
                }
                else
                {
                    return result;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：17002X\n" + ex.ToString(), "提示");
                // Any exception during conversion or checking returns "11", which callers cannot
                // tell apart from a valid input of "11".
                return "11";
            }
        }

        //判断名称是否已经存在
        public static bool IsExistPriceName(string strName)
        {
            // The three lookups below do not stop at the first hit; any one that finds the name
            // under the current user sets the result to true.
            bool bIsExist = false;

            MySqlConnection myConn = new MySqlConnection(strConnection);
            try
            {
                myConn.Open();
                MySqlCommand myCmd = new MySqlCommand();
                myCmd.Connection = myConn;
                //普通中转费价格表
                myCmd.CommandText = "SELECT PriceTableName FROM tb_pricetable WHERE USERID=?USERID " +
                                    "AND PriceTableName=?PriceTableName";
                myCmd.Parameters.Clear();
                myCmd.Parameters.Add("?USERID", strUserID);
                myCmd.Parameters.Add("?PriceTableName", strName);
                if (myCmd.ExecuteScalar() != null)
                {
                    bIsExist = true;
                }

                //阶梯中转费价格表
                myCmd.CommandText = "SELECT PriceTableName FROM TB_StepPriceTable WHERE USERID=?USERID " +
                                    "AND PriceTableName=?PriceTableName";
                myCmd.Parameters.Clear();
                myCmd.Parameters.Add("?USERID", strUserID);
                myCmd.Parameters.Add("?PriceTableName", strName);
                if (myCmd.ExecuteScalar() != null)
                {
                    bIsExist = true;
                }

                //省区/目的地的价格表绑定表
                myCmd.CommandText = "SELECT PriceTableName FROM TB_PricePdrRelation WHERE USERID=?USERID " +
                                    "AND PriceTableName=?PriceTableName";
                myCmd.Parameters.Clear();
                myCmd.Parameters.Add("?USERID", strUserID);
                myCmd.Parameters.Add("?PriceTableName", strName);
                if (myCmd.ExecuteScalar() != null)
                {
                    bIsExist = true;
                }

            }
            catch(MySqlException ex)
            {
                MessageBox.Show("忽略警告：17003S\n" + ex.ToString(), "提示");
                // On any database or other error the name is reported as existing, so a caller
                // that checks before saving will refuse to create it.
                bIsExist = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("忽略警告：17003X\n" + ex.ToString(), "提示");
                bIsExist = true;
            }
            finally
            {
                if (myConn != null) myConn.Close();
            }
            return bIsExist;
        }

        //删除
        public static string DeletePriceTable(string strDBTableName, string strPriceTableName)
        {
            // Returns a message for the user rather than a status code: a list of customers
            // blocking the delete, "删除成功！", or "删除失败！".
            string strInfo = "";
            //连接数据库
            MySqlConnection mysqlConn = new MySqlConnection(strConnection);
            DataSet dsetInfo = new DataSet();
            try
            {
                mysqlConn.Open();
                MySqlCommand cmd = new MySqlCommand();
                cmd.Connection = mysqlConn;

                MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                //判断价格表是否正在使用（若正在使用，则该价格表不能删除）
                cmd.CommandText = "SELECT CustomerName FROM tb_customertable WHERE USERID=?USERID AND PriceTableName=?PriceTableName";
                cmd.Parameters.Clear();
                cmd.Parameters.Add("?USERID", strUserID);
                cmd.Parameters.Add("?PriceTableName", strPriceTableName);
                // Customers of the current user that still point at this price table are loaded
                // first; if there is any such row, nothing is deleted.
                sda.Fill(dsetInfo);
                //当DataSet中Table[0]的行数大于0时，表示该价格表正被客户名称使用
                if (dsetInfo.Tables[0].Rows.Count > 0)
                {
                    strInfo = " 以下 " + dsetInfo.Tables[0].Rows.Count + " 个用户正在使用价格表 " + strPriceTableName + " ，无法删除！";
                    for (int i = 0; i < dsetInfo.Tables[0].Rows.Count; i++)
                    {
                        // Each customer name is added on its own indented line, so two users give
                        // a header sentence followed by two lines.
                        strInfo = strInfo + "\n   " + dsetInfo.Tables[0].Rows[i][0].ToString();
                    }
                }
                else
                {
                    //删除所选价格表
                    cmd.CommandText = "DELETE FROM `" + strDBTableName.Replace("`", "``") + "` WHERE USERID=?USERID AND PriceTableName=?PriceTableName";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", strUserID);
                    cmd.Parameters.Add("?PriceTableName", strPriceTableName);
                    cmd.ExecuteNonQuery();

                    //删除价格表绑定表中相应的价格表名称
                    cmd.CommandText = "DELETE FROM TB_PricePdrRelation WHERE USERID=?USERID AND PriceTableName=?PriceTableName";
                    cmd.Parameters.Clear();
                    cmd.Parameters.Add("?USERID", strUserID);
                    cmd.Parameters.Add("?PriceTableName", strPriceTableName);
                    cmd.ExecuteNonQuery();

                    strInfo = "删除成功！";
                }
            }
            catch (Exception)
            {
                strInfo = "删除失败！";
            }
            finally
            {
                if (mysqlConn != null) mysqlConn.Close();
                if (dsetInfo != null) dsetInfo.Dispose();
            }

            return strInfo;
        }

        #region "省信息"
        /// <summary>
        /// Holds 31 provinces; the order matters because strCityAry is indexed in step with it.
        /// </summary>
        public static string[] strProvinceAry = new string[] {
                "辽宁","吉林","黑龙江",  //东三省
                "北京","天津","河北",    //北部市省
                "江苏","浙江","上海",    //东部市省
                "安徽","山东",          //中北部市省
                "广东",                //南部市省
                "河南","陕西","山西",    //中图部市省
                "湖北","湖南",          //中南部市省
                "广西","福建","江西",    //南部市省
                "内蒙古",              //北部市省
                "四川","重庆","贵州","云南",  //西南市省
                "海南",              //南部市省
                "宁夏","甘肃","青海",    //西北市省
                "新疆",              //西部市省
                "西藏"              //西南部省
        };

        /// <summary>
        /// Each inner array holds the cities of the province at the same index in strProvinceAry;
        /// for example, index 3 is 北京 and its array is just {"北京"}, and index 6 is 江苏, starting
        /// with 南京.
        /// </summary>
        public static string[][] strCityAry = new string[][] {
               new string[] {"沈阳","大连","鞍山","阜新","铁岭","抚顺","本溪","辽阳","朝阳","丹东",
                             "营口","盘锦","锦州","葫芦岛"},
               new string[] {"长春","吉林","白城","松原","四平","辽源","通化","白山"},
               new string[] {"哈尔滨","齐齐哈尔","黑河","大庆","伊春","鹤岗","佳木斯","双鸭山","七台河",
                             "鸡西","牡丹江","绥化"},
               new string[] {"北京"},
               new string[] {"天津"},
               new string[] {"石家庄","邯郸","唐山","保定","秦皇岛","邢台","张家口","承德",
                             "沧州", "廊坊", "衡水"},
               new string[] {"南京","徐州","连云港","宿迁","淮安","盐城","扬州","泰州","南通","镇江",
                             "常州","无锡","苏州"},
               new string[] {"杭州","宁波","湖州","嘉兴","舟山","绍兴","衢州","金华","台州","温州","丽水"},
               new string[] {"上海"},
               new string[] {"合肥","宿州","淮北","阜阳","蚌埠","淮南","滁州","马鞍山","芜湖","铜陵",
                             "安庆","黄山","六安","池州","宣城","亳州"},
               new string[] {"济南","青岛","聊城","德州","东营","淄博","潍坊","烟台","威海","日照",
                           "临沂","枣庄","济宁","泰安","莱芜","滨州","菏泽"},
               new string[] {"广州","深圳","清远","韶关","河源","梅州","潮州","汕头","揭阳","汕尾",
                           "惠州","东莞","珠海","中山","江门","佛山","肇庆","云浮","阳江","茂名","湛江"},
               new string[] {"郑州","开封","洛阳","平顶山","安阳","鹤壁","新乡","焦作","濮阳","许昌",
                              "漯河","三门峡","南阳","商丘","周口","驻马店","信阳","济源","巩义",
                              "邓州","永城","汝州"},
               new string[] {"西安","延安","铜川","渭南","咸阳","宝鸡","汉中","榆林","商洛","安康"},
               new string[] {"太原","大同","朔州","阳泉","长治","晋城","忻州","吕梁","晋中","临汾","运城"},
               new string[] {"武汉","十堰","襄樊","荆门","孝感","黄冈","鄂州","黄石","咸宁","荆州",
                             "宜昌","随州","仙桃","天门","潜江"},
               new string[] {"长沙","衡阳","张家界","常德","益阳","岳阳","株洲","湘潭","郴州","永州",
                             "邵阳","怀化","娄底"},
               new string[] {"南宁","桂林","柳州","梧州","贵港","玉林","钦州","北海","防城港","崇左",
                             "百色","河池","来宾","贺州"},
               new string[] {"厦门","福州","南平","三明","莆田","泉州","漳州","龙岩","宁德"},
               new string[] {"南昌","九江","景德镇","鹰潭","新余","萍乡","赣州","上饶","抚州","宜春",
                             "吉安"},
               new string[] {"呼和浩特","包头","乌海","赤峰","呼伦贝尔","通辽","乌兰察布","鄂尔多斯","巴彦淖尔"},
               new string[] {"成都","广元","绵阳","德阳","南充","广安","遂宁","内江","乐山","自贡",
                            "泸州","宜宾","攀枝花","巴中","达州","资阳","眉山","雅安"},
               new string[] {"重庆"},
               new string[] {"贵阳","六盘水","遵义","安顺","毕节","铜仁"},  
               new string[] {"昆明","曲靖","玉溪","丽江","昭通","思茅","临沧","保山"},
               new string[] {"海口","三亚","文昌","琼海","万宁","东方","儋州","五指山"},
               new string[] {"银川","石嘴山","吴忠","中卫","固原","灵武","青铜峡"},
               new string[] {"兰州","嘉峪关","金昌","白银","天水","酒泉","张掖","武威",
                             "庆阳","平凉","定西","陇南"},
               new string[] {"西宁","格尔木","德令哈"},
               new string[] {"乌鲁木齐","克拉玛依","石河子","阿拉尔","图木舒克","五家渠","北屯",
                             "喀什","阿克苏","和田","吐鲁番","哈密","阿图什","博乐","昌吉","阜康",
                             "米泉","库尔勒","伊宁","奎屯","塔城","乌苏","阿勒泰"},
               new string[] {"拉萨","日喀则"}
        };
        #endregion
    } 
}
