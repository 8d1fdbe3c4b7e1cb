/*
 * Tests the account statistics window against seeded waybills. Open clears and reinserts five
 * rows, shows the form and sets the date range. Query clicks the query button and returns the
 * listed waybill numbers, and SumRow reads the totals grid as text. Filters are applied one at a
 * time, the static transfer-fee switch in Cls_Common changes which columns appear, and the export
 * test reads the written .xls back with NPOI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 账务统计 (Frm_Account)：查询、合计、导出
    public class AccountTests
    {
        const string P1 = "7181101000001", P2 = "7181101000002", P3 = "7181101000003";

        // 2018-11-01 至 11-02 的三件，以及范围前后各一件；客户和业务员只在画面载入时存在
        static Frm_Account Open()
        {
            // Removes rows left by an earlier run, matched by the shared number prefix, so that
            // counts and totals come from these five rows only.
            Db.Exec("DELETE FROM tb_postitem WHERE UserID='demo' AND PostNo LIKE '71811010000%'");
            // ?p4 fills both ActPrice and CompanyPrice, so each seeded row has the same value in
            // the two columns.
            string strSql = "INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Destination,ActPrice,CustomerName,Salesman,PostType,"
                + "CompanyPrice,Dividends,TransferFee,InvoiceFee,NetIncome,Remarks) VALUES('demo',?p0,?p1,?p2,?p3,?p4,?p5,?p6,?p7,?p4,?p8,?p9,?p10,?p11,?p12)";
            Db.Exec(strSql, P1, "2018-11-01 09:00:00", 1.00, "北京", 10, "账客甲i3a", "张三", "正付", 1.00, 4.50, 0.60, 3.90, "易碎");
            Db.Exec(strSql, P2, "2018-11-02 18:00:00", 2.50, "江苏", 12, "账客乙i3a", "李四i3a", "到付", 1.20, 3.00, 0.72, 7.08, "");
            Db.Exec(strSql, P3, "2018-11-02 23:59:59", 0.50, "北京", 8, "账客乙i3a", "张三", "正付", 0.80, 4.50, 0.48, 2.22, "加急易碎件");
            // These two rows lie just after and just before the two queried days, and they must
            // never appear in a result.
            Db.Exec(strSql, "7181101000004", "2018-11-03 00:00:00", 9, "北京", 99, "账客乙i3a", "张三", "正付", 0, 0, 0, 0, "易碎");
            Db.Exec(strSql, "7181101000005", "2018-10-31 23:59:59", 9, "北京", 99, "账客乙i3a", "张三", "正付", 0, 0, 0, 0, "易碎");
            // The customer and salesman rows exist only while the form fills its combo boxes. The
            // finally block removes them, so the tables are unchanged for later tests while the
            // combo items remain.
            Db.Exec("INSERT INTO tb_customertable(UserID,CustomerName,SeqNo) VALUES('demo','账客甲i3a',91),('demo','账客乙i3a',92)");
            Db.Exec("INSERT INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','李四i3a',9)");
            try
            {
                Ui.SignIn();
                var frm = Ui.Show(() => new Frm_Account());
                // The pickers carry times of day, yet the results include a row at 09:00 on the
                // first day and one at 23:59:59 on the second, so the query compares whole days.
                Ui.Get<DateTimePicker>(frm, "dateTP_DateFrom").Value = new DateTime(2018, 11, 1, 20, 0, 0);
                Ui.Get<DateTimePicker>(frm, "dateTP_DateTo").Value = new DateTime(2018, 11, 2, 8, 0, 0);
                return frm;
            }
            finally
            {
                Db.Exec("DELETE FROM tb_customertable WHERE UserID='demo' AND CustomerName LIKE '账客%i3a'");
                Db.Exec("DELETE FROM tb_salesmantable WHERE UserID='demo' AND SalesmanName='李四i3a'");
            }
        }

        static string[] Query(Frm_Account frm)
        {
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            return Ui.Get<DataGridView>(frm, "dataGV_Account").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单号"].Value.ToString()).ToArray();
        }

        static string[] SumRow(Frm_Account frm) =>
            Ui.Get<DataGridView>(frm, "dataGV_Sum").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray();

        [Fact]
        public void QueryByDatesListsTheDaysWithTheirTotalsAndExportsThem()
        {
            var frm = Open();
            Assert.Equal(new[] { P1, P2, P3 }, Query(frm));
            // Totals of the three rows: paid 10+12+8=30, weight 1+2.5+0.5=4 KG, dividends
            // 1+1.2+0.8=3, invoice fee 0.6+0.72+0.48=1.8, transfer fee 4.5+3+4.5=12, net income
            // 3.9+7.08+2.22=13.2.
            Assert.Equal(new[] { "合计", "3 件", "30.00 元", "4.00 KG", "3.00 元", "1.80 元", "12.00 元", "13.20 元" }, SumRow(frm));
            Assert.True(Ui.Get<DataGridView>(frm, "dataGV_Sum").Columns["columnTransferFee"].Visible);

            // 导出 c:\快递小管家导出文件\快递小管家导出….xls（Mono 下为当前目录中的文件名），答 Yes 时经 xdg-open 打开
            const string strPrefix = "c:\\快递小管家导出文件\\快递小管家导出";
            // Files from earlier runs are deleted first so that exactly one matching file exists
            // after the export.
            foreach (var f in Directory.GetFiles(".", strPrefix + "*.xls")) File.Delete(f);
            // The one message is the question answered Yes, after which the file is handed to
            // xdg-open.
            var texts = Ui.Click(frm, "btn_Export_NPOI", "Yes");
            Assert.Single(texts);
            string strFile = Path.GetFileName(Directory.GetFiles(".", strPrefix + "*.xls").Single());
            HSSFWorkbook book;
            using (var fs = File.OpenRead(strFile)) book = new HSSFWorkbook(fs);
            File.Delete(strFile);
            var sheet = book.GetSheetAt(0);
            var header = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
            Assert.Equal(new[] { "序号", "发件时间", "单号", "重量" }, header.Take(4));
            // Row 0 is the header and rows 1 to 3 hold the data in query order, so row 2 holds the
            // second waybill.
            Assert.Equal(P2, sheet.GetRow(2).GetCell(2).StringCellValue);
            Assert.Equal(2.5, sheet.GetRow(2).GetCell(3).NumericCellValue);
            // Row 4 holds the totals, with its label in the 单号 column; the other totals are found
            // by their header text.
            var total = sheet.GetRow(4);
            Assert.Equal("合计", total.GetCell(2).StringCellValue);
            Assert.Equal(4.0, total.GetCell(3).NumericCellValue);
            Assert.Equal(30.0, total.GetCell(header.IndexOf("实收价")).NumericCellValue);
            Assert.Equal(12.0, total.GetCell(header.IndexOf("中转费")).NumericCellValue);
            Assert.Equal(13.2, total.GetCell(header.IndexOf("毛利润")).NumericCellValue, 6);
            string strLog = Environment.GetEnvironmentVariable("XDG_OPEN_LOG") ?? "/tmp/xdg-open.log";
            // The file is opened asynchronously, so the log is polled for up to 100 × 50 ms = 5 s.
            for (int n = 0; n < 100 && !(File.Exists(strLog) && File.ReadAllText(strLog).Contains(strFile)); n++) System.Threading.Thread.Sleep(50);
            Assert.Contains(strFile, File.ReadAllText(strLog));
            frm.Dispose();
        }

        [Fact]
        public void EachFilterNarrowsTheList()
        {
            var frm = Open();
            var cmbCustomer = Ui.Get<ComboBox>(frm, "cmb_Customer");
            var cmbSalesman = Ui.Get<ComboBox>(frm, "cmb_Salesman");
            var cmbDestn = Ui.Get<ComboBox>(frm, "cmb_Destination");
            var cmbType = Ui.Get<ComboBox>(frm, "cmb_Type");
            var tbPostNo = Ui.Get<TextBox>(frm, "tb_PostNo");
            var tbRemarks = Ui.Get<TextBox>(frm, "tb_Remarks");

            cmbCustomer.SelectedItem = "账客乙i3a";
            Assert.Equal(new[] { P2, P3 }, Query(frm));
            // Customer 乙 owns the second and third rows: paid 12+8=20, weight 2.5+0.5=3 KG,
            // dividends 1.2+0.8=2, invoice fee 0.72+0.48=1.2, transfer fee 3+4.5=7.5, net income
            // 7.08+2.22=9.3.
            Assert.Equal(new[] { "合计", "2 件", "20.00 元", "3.00 KG", "2.00 元", "1.20 元", "7.50 元", "9.30 元" }, SumRow(frm));
            // Index 0 clears a filter before the next one is set, so only one filter applies at a
            // time.
            cmbCustomer.SelectedIndex = 0;
            cmbSalesman.SelectedItem = "李四i3a";
            Assert.Equal(new[] { P2 }, Query(frm));
            cmbSalesman.SelectedIndex = 0;
            cmbDestn.SelectedItem = "北京";
            Assert.Equal(new[] { P1, P3 }, Query(frm));
            cmbDestn.SelectedIndex = 0;
            cmbType.SelectedItem = "到付";
            Assert.Equal(new[] { P2 }, Query(frm));
            cmbType.SelectedIndex = 0;
            tbPostNo.Text = P3;
            Assert.Equal(new[] { P3 }, Query(frm));
            tbPostNo.Text = "";
            // Remarks match by substring, so 易碎 finds both 易碎 and 加急易碎件 but not the empty remark
            // of the second row.
            tbRemarks.Text = "易碎";
            Assert.Equal(new[] { P1, P3 }, Query(frm));
            frm.Dispose();
        }

        [Fact]
        public void TransferFeeIsHiddenForAUserWhoDoesNotComputeIt()
        {
            var frm = Open();
            frm.Dispose();
            // Open only seeds the rows; the window under test is built after this switch is set to
            // 0.
            Cls_Common.nComputeTransferFee = 0;
            try
            {
                frm = Ui.Show(() => new Frm_Account());
                Ui.Get<DateTimePicker>(frm, "dateTP_DateFrom").Value = new DateTime(2018, 11, 1);
                Ui.Get<DateTimePicker>(frm, "dateTP_DateTo").Value = new DateTime(2018, 11, 2);
                Assert.Equal(new[] { P1, P2, P3 }, Query(frm));
                Assert.False(Ui.Get<DataGridView>(frm, "dataGV_Account").Columns.Contains("中转费"));
                Assert.False(Ui.Get<DataGridView>(frm, "dataGV_Sum").Columns["columnTransferFee"].Visible);
                // Net income still totals 13.20 from the stored NetIncome values, even though the
                // transfer-fee column is gone.
                Assert.Equal("13.20 元", SumRow(frm)[7]);
                frm.Dispose();
            }
            finally
            {
                // The switch is static and shared by every test, so it is restored even when an
                // assertion fails.
                Cls_Common.nComputeTransferFee = 1;
            }
        }

        [Fact]
        public void ExportBeforeAQueryIsRefused()
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_Account());
            Assert.Equal(new[] { "请查询要导出的信息！" }, Ui.Click(frm, "btn_Export_NPOI"));
            frm.Dispose();
        }
    }
}
