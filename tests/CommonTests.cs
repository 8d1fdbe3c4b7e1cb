/*
 * Tests static helpers of Cls_Common. Covered are full-width to half-width conversion with
 * per-type validation and fallbacks, and the database-time function with its one-time server read
 * and cached minute offset. Also covered are the price-table name lookup across three tables and
 * the guard that refuses to delete a price table a customer still uses. The time test reaches
 * private static fields through reflection and restores the shared statics in finally, since later
 * tests read them.
 */
using System;
using System.Reflection;
using Xunit;

namespace PostAccountManagement.Tests
{
    // Cls_Common：全角转半角、数据库时间、价格表名称、删除价格表
    public class CommonTests
    {
        /// <summary>
        /// Columns: input, value type, expected result, expected message prefix (null means no
        /// message box). The full-width space is kept in the first case. Bad values fall back per
        /// type: a three-decimal amount gives "0", a fractional weight "1", an additional weight
        /// above 0.4 gives "0", a short waybill number gives "---", and a null amount gives "11"
        /// with a warning.
        /// </summary>
        [Theory]
        [InlineData("１２３ａＢ－　", "", "123aB-　", null)]
        [InlineData("１２.５０", "金额", "12.50", null)]
        [InlineData("12.345", "金额", "0", "您输入的价格格式不正确，请重新输入！")]
        [InlineData("３", "重量", "3", null)]
        [InlineData("1.5", "重量", "1", "您输入的重量格式不正确，请重新输入！")]
        [InlineData("０.３", "附加重量", "0.3", null)]
        [InlineData("0.5", "附加重量", "0", "您输入的附加重量不正确，可输入重量为0.1--0.4之间，请重新输入！")]
        [InlineData("１２３４５６７８９０１２", "单号", "123456789012", null)]
        [InlineData("12345", "单号", "---", "您输入的单号格式不正确，请重新输入！")]
        [InlineData(null, "金额", "11", "忽略警告：17002X")]
        public void QuanJiaoToBanJiaoConvertsAndFallsBackPerType(string strIn, string strType, string strOut, string strMsg)
        {
            string strResult = null;
            // Ui.Answer collects the text of every message box raised during the call;
            // Assert.Single demands exactly one when a message is expected.
            var texts = Ui.Answer(() => strResult = Cls_Common.QuanJiaoToBanJiao(strIn, strType));
            Assert.Equal(strOut, strResult);
            if (strMsg == null) Assert.Empty(texts);
            else Assert.StartsWith(strMsg, Assert.Single(texts));
        }

        [Fact]
        public void GetDBDateTimeReadsTheServerOnceThenUsesTheLocalClockWithItsOffset()
        {
            // The private field names must match exactly; GetField would return null and the
            // SetValue calls below would throw.
            var fFromServer = typeof(Cls_Common).GetField("bTimeFromServer", BindingFlags.NonPublic | BindingFlags.Static);
            var fMinutes = typeof(Cls_Common).GetField("nMinutes", BindingFlags.NonPublic | BindingFlags.Static);
            string strConnection = Cls_Common.strConnection;
            try
            {
                // 连不上数据库时提示并返回本机时间，下次仍读服务器
                fFromServer.SetValue(null, true);
                Cls_Common.strConnection = "";
                DateTime dt = DateTime.MinValue;
                var texts = Ui.Answer(() => dt = Cls_Common.GetDBDateTime());
                Assert.StartsWith("忽略警告：17001", Assert.Single(texts));
                Assert.InRange((DateTime.Now - dt).TotalSeconds, 0, 5);
                Assert.True((bool)fFromServer.GetValue(null));

                // A successful read returns server time within −1..5 s of NOW() and clears the
                // flag.
                Cls_Common.strConnection = strConnection;
                DateTime dtServer = Convert.ToDateTime(Db.Scalar("SELECT NOW()"));
                Assert.InRange((Cls_Common.GetDBDateTime() - dtServer).TotalSeconds, -1, 5);
                Assert.False((bool)fFromServer.GetValue(null));

                // 之后不再连接数据库：本机时间加上偏移的分钟数
                Cls_Common.strConnection = "";
                // With the flag cleared no connection is attempted even with an empty connection
                // string, and no message appears. The result is local time plus nMinutes: with 90
                // it lands within the 5 s window before now + 90 minutes, since dt is taken first.
                fMinutes.SetValue(null, 90);
                texts = Ui.Answer(() => dt = Cls_Common.GetDBDateTime());
                Assert.Empty(texts);
                Assert.InRange((dt - DateTime.Now.AddMinutes(90)).TotalSeconds, -5, 0);
            }
            finally
            {
                // Restores the connection string and zero offset for later tests.
                Cls_Common.strConnection = strConnection;
                fMinutes.SetValue(null, 0);
            }
        }

        [Fact]
        public void IsExistPriceNameLooksInTheUsersThreeTables()
        {
            Ui.SignIn();
            // The 'other' user's table must not be found by the 'demo' user.
            Db.Exec("INSERT INTO tb_pricetable(UserID,PriceTableName,Destination) VALUES('demo','普通表i3a','北京'),('other','他人表i3a','北京')");
            Db.Exec("INSERT INTO tb_steppricetable(UserID,PriceTableName,Destination,WeightNo) VALUES('demo','阶梯表i3a','北京',21)");
            Db.Exec("INSERT INTO tb_pricepdrrelation(UserID,PriceTableName,PdrName) VALUES('demo','绑定表i3a','pdrX')");
            try
            {
                // A name counts as existing if it is in any of the plain, step or binding tables
                // for the current user.
                Assert.True(Cls_Common.IsExistPriceName("普通表i3a"));
                Assert.True(Cls_Common.IsExistPriceName("阶梯表i3a"));
                Assert.True(Cls_Common.IsExistPriceName("绑定表i3a"));
                Assert.False(Cls_Common.IsExistPriceName("他人表i3a"));
                Assert.False(Cls_Common.IsExistPriceName("无此表i3a"));
            }
            finally
            {
                // Cleanup runs in finally so failed asserts leave no rows behind.
                Db.Exec("DELETE FROM tb_pricetable WHERE PriceTableName IN ('普通表i3a','他人表i3a')");
                Db.Exec("DELETE FROM tb_steppricetable WHERE PriceTableName='阶梯表i3a'");
                Db.Exec("DELETE FROM tb_pricepdrrelation WHERE PriceTableName='绑定表i3a'");
            }
        }

        [Fact]
        public void DeletePriceTableIsRefusedWhileACustomerUsesIt()
        {
            Ui.SignIn();
            // Two rows of the same step table, to show deletion removes all of them.
            Db.Exec("INSERT INTO tb_steppricetable(UserID,PriceTableName,Destination,WeightNo) VALUES('demo','删表i3a','北京',21),('demo','删表i3a','北京',22)");
            Db.Exec("INSERT INTO tb_pricepdrrelation(UserID,PriceTableName,PdrName) VALUES('demo','删表i3a','pdrX')");
            Db.Exec("INSERT INTO tb_customertable(UserID,CustomerName,PriceTableName) VALUES('demo','用表客户i3a','删表i3a')");
            // While a customer uses the table, the message gives the count and lists the
            // customers, and both rows stay.
            Assert.Equal(" 以下 1 个用户正在使用价格表 删表i3a ，无法删除！\n   用表客户i3a", Cls_Common.DeletePriceTable("tb_steppricetable", "删表i3a"));
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName='删表i3a'"));

            Db.Exec("DELETE FROM tb_customertable WHERE UserID='demo' AND CustomerName='用表客户i3a'");
            // Once no customer uses it, deletion removes the step rows and the procedure binding.
            Assert.Equal("删除成功！", Cls_Common.DeletePriceTable("tb_steppricetable", "删表i3a"));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName='删表i3a'"));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_pricepdrrelation WHERE UserID='demo' AND PriceTableName='删表i3a'"));
        }
    }
}
