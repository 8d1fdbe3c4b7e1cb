/*
 * Drives saving on the data-input screen and checks the stored items, the user's remaining number
 * count and its consumption history. The screen is filled either by adding single waybills through
 * the add dialog or by importing and auto-computing a sheet. Remaind and Weight read values
 * straight from the database and are taken before and after a save to show what changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：保存（pdrSaveAfterZTOYTOAutoCompute；demo 为计件用户）
    public class SaveTests
    {
        // 通过“添加”（Frm_AddPost）加入一条发件信息
        static void Add(Frm_DataInput frm, string strPostNo, string strWeight)
        {
            // The callback fills and confirms only the add dialog and returns false for any other
            // form.
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_Add").PerformClick(), f =>
            {
                if (!(f is Frm_AddPost)) return false;
                Ui.Get<TextBox>(f, "tb_PostNo").Text = strPostNo;
                Ui.Get<TextBox>(f, "tb_Weight").Text = strWeight;
                // A fixed load time keeps the saved row the same on every run.
                Ui.Get<DateTimePicker>(f, "dateTP_LoadTime").Value = new DateTime(2019, 8, 1, 10, 0, 0);
                Ui.Get<Button>(f, "btn_OK").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "添加成功！" }, texts);
        }

        static int Remaind()
        {
            return Convert.ToInt32(Db.Scalar("SELECT RemaindPostCount FROM tb_user WHERE USERID='demo'"));
        }

        static object Weight(string strPostNo)
        {
            return Db.Scalar("SELECT CompanyWeight FROM tb_postitem WHERE UserID='demo' AND PostNo=?p0", strPostNo);
        }

        [Fact]
        public void SavingAnImportedComputedSheetStoresItAndDebitsTheNewNumbers()
        {
            var frm = AutoComputeTests.ImportSheet("4640000000");
            Assert.Equal(new[] { "需要重新设定客户么？", "自动计算完成！" }, Ui.Click(frm, "btn_AutoProcess", "No"));
            int nBefore = Remaind();
            Assert.Equal(new[] { "确定要保存发件信息么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "OK", "OK"));
            Assert.Equal(0, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            var row = Db.Table("SELECT LoadTime,CompanyWeight,Destination,DeliverZone,ActPrice,CustomerName,Salesman,CompanyPrice,Dividends,TransferFee,InvoiceFee,NetIncome,ReleaseTime FROM tb_postitem WHERE UserID='demo' AND PostNo='464000000001'").Rows[0];
            // Expected net income: 13 − 1.95 dividends − 5 transfer − 0.78 invoice (6% of 13) −
            // 0.5 = 4.77. Date columns are turned from MySqlDateTime into DateTime so they compare
            // equal to the expected values.
            Assert.Equal(new object[] { new DateTime(2026, 1, 5, 8, 5, 0), 2.3m, "江苏", "江苏苏州", 13m, "i6双百客户", "张三", 13m, 1.95m, 5m, 0.78m, 4.77m, new DateTime(2026, 1, 3, 9, 30, 0) },
                row.ItemArray.Select(o => o is MySql.Data.Types.MySqlDateTime ? (object)((MySql.Data.Types.MySqlDateTime)o).GetDateTime() : o).ToArray());
            Assert.Equal(3L, Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo' AND PostNo LIKE '46400000000_'"));
            // Three new numbers were stored, so the remaining count drops by exactly 3.
            Assert.Equal(nBefore - 3, Remaind());
            var history = Db.Table("SELECT BeforePostCount,AfterPostCount,LoadCount,LoadPostNo FROM tb_consumehistory WHERE UserID='demo' ORDER BY SeqNo DESC LIMIT 1").Rows[0];
            Assert.Equal(new object[] { nBefore, nBefore - 3, 3 }, history.ItemArray.Take(3).ToArray());
            // LoadPostNo is a comma list ending in a comma, so it is trimmed, split and sorted so
            // the comparison does not depend on the stored order.
            Assert.Equal(new[] { "464000000001", "464000000002", "464000000003" }, history["LoadPostNo"].ToString().TrimEnd(',').Split(',').OrderBy(s => s).ToArray());
            frm.Dispose();
        }

        [Fact]
        public void SavingSavedNumbersAgainReplacesThemAndTakesNothing()
        {
            Ui.SignIn();
            // The number already exists with weight 1 and a remark, so the save below meets an
            // existing row.
            Db.Exec("INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Remarks) VALUES('demo','6200000011','2019-08-01 09:00:00',1,'旧')");
            int nBefore = Remaind();
            object nHistory = Db.Scalar("SELECT COUNT(*) FROM tb_consumehistory WHERE UserID='demo'");
            var frm = Ui.Show(() => new Frm_DataInput());
            Add(frm, "6200000011", "2.5");
            Assert.Equal(new[] { "确定要保存发件信息么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "OK", "OK"));
            // The existing row is replaced with weight 2.5 and an empty remark. Neither the
            // remaining count nor the history count changes, so a number saved before is not
            // charged again.
            Assert.Equal(2.5m, Weight("6200000011"));
            Assert.Equal("", Db.Scalar("SELECT Remarks FROM tb_postitem WHERE UserID='demo' AND PostNo='6200000011'"));
            Assert.Equal(nBefore, Remaind());
            Assert.Equal(nHistory, Db.Scalar("SELECT COUNT(*) FROM tb_consumehistory WHERE UserID='demo'"));
            frm.Dispose();
        }

        [Fact]
        public void FailedSaveKeepsTheGridAndSavesNothing()
        {
            Ui.SignIn();
            int nBefore = Remaind();
            var frm = Ui.Show(() => new Frm_DataInput());
            Add(frm, "6200000021", "1");
            // 重量超出 DECIMAL(12,2)，数据库拒绝，整次保存回滚
            Add(frm, "6200000022", "99999999999");
            // DECIMAL(12,2) allows at most 10 digits before the point, and 99999999999 has 11, so
            // the second row fails.
            var texts = Ui.Click(frm, "btn_Save", "OK", "OK");
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("忽略警告：01002S", texts[1]);
            // The grid keeps both rows, and even the valid first number is not stored, so nothing
            // of the failed save is kept.
            Assert.Equal(2, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            Assert.Null(Weight("6200000021"));
            Assert.Equal(nBefore, Remaind());

            // 连不上数据库时也提示，表格保持原样
            string strConnection = Cls_Common.strConnection;
            // Only the database name is replaced, pointing at one that does not exist, so opening
            // fails. The finally block restores the shared static string for later tests.
            Cls_Common.strConnection = System.Text.RegularExpressions.Regex.Replace(strConnection, "Database=[^;]*", "Database=i14_no_such_db");
            try { texts = Ui.Click(frm, "btn_Save", "OK", "OK"); }
            finally { Cls_Common.strConnection = strConnection; }
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("忽略警告：01014X", texts[1]);
            Assert.Equal(2, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            frm.Dispose();
        }

        [Fact]
        public void ASheetWhoseBatchPassesSixtyFourKilobytesIsSavedWhole()
        {
            Ui.SignIn();
            Db.Exec("INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) VALUES('demo','i9大批量发件客户',91,'标准价格表','单件定额','1','张三','否')");
            var rows = new object[221][];
            rows[0] = new object[] { "运单号码", "揽收时间", "揽收重量", "输入重量", "派件网点" };
            // Row 0 is the header, and the other 220 rows get numbers 467000000001 to 467000000220
            // through the three-digit format.
            for (int i = 1; i < rows.Length; i++)
                rows[i] = new object[] { "467000000" + i.ToString("000"), "2026-01-05 08:05:00", 1.2, 1.2, "广东省深圳市宝安区福永街道分部" };
            string strPath = ImportTests.MakeSheet("i9many.xls", rows);
            // 每行的备注 60 个汉字：一批（过 40000 个字符即送出）的 utf8mb4 字节数超过 65535
            string strRemarks = string.Concat(Enumerable.Repeat("大批量发件备注文字测试", 6));
            var frm = Ui.Show(() => new Frm_DataInput());
            Ui.Answer(() => Ui.Get<Button>(frm, "btn_InputWeight_NPOI").PerformClick(), f => ImportTests.ChooseFile(f, strPath));
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_AutoProcess").PerformClick(), f =>
            {
                if (!(f is Frm_AutoProcess)) return false;
                Ui.Get<ComboBox>(f, "cmb_Customer").SelectedItem = "i9大批量发件客户";
                Ui.Get<TextBox>(f, "tb_Remarks").Text = strRemarks;
                Ui.Get<Button>(f, "btn_OK").PerformClick();
                return true;
            }, "Yes");
            Assert.Equal(new[] { "需要重新设定客户么？", "自动计算完成！" }, texts);
            Assert.Equal(new[] { "确定要保存发件信息么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "OK", "OK"));
            // All 220 rows carry the full remark and the destination matching the province at the
            // start of the delivery-point text, so no row of any batch was cut or lost.
            Assert.Equal(220L, Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo' AND PostNo LIKE '467000000___' AND Destination='广东' AND CustomerName='i9大批量发件客户' AND Remarks=?p0", strRemarks));
            frm.Dispose();
        }
    }
}
