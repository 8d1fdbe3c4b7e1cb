/*
 * Seeds one day of tb_postitem rows, plus one row a second before that day and one exactly a day
 * after its start. It queries that day in Frm_TransferFeePrint and checks the row count, totals
 * and grid order. It then exports both Excel layouts and reads the files back with NPOI. PostNos
 * begin with "7190" and the day, so tests using different days never share rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 中转费打印 (Frm_TransferFeePrint)
    public class TransferFeePrintTests
    {
        // 一天的三件（另有前后两天各一件），单号各测试独有
        static Frm_TransferFeePrint QueryDay(int nDay)
        {
            // For nDay 15, this gives "2019-07-15" and PostNos starting "719015"; a one-digit day
            // would not make a valid date here.
            string strDay = "2019-07-" + nDay;
            Db.Exec("DELETE FROM tb_postitem WHERE UserID='demo' AND PostNo LIKE ?p0", "7190" + nDay + "%");
            // The three rows of the day are 000003 at 00:00:00 (北京), 000001 at 12:30:00 (江苏) and
            // 000002 at 23:59:59 (新疆). Rows 000009 and 000008 start at midnight and are moved just
            // outside the day below.
            Db.Exec("INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Destination,TransferFee) VALUES "
                + "('demo',?p0,?p3,1.50,'北京',4.50),('demo',?p1,?p4,0.80,'江苏',2.50),('demo',?p2,?p5,3.00,'新疆',17.00),"
                + "('demo',?p6,?p7,9,'西藏',99),('demo',?p8,?p9,9,'西藏',99)",
                "7190" + nDay + "000003", "7190" + nDay + "000001", "7190" + nDay + "000002",
                strDay + " 00:00:00", strDay + " 12:30:00", strDay + " 23:59:59",
                "7190" + nDay + "000009", strDay + " 00:00:00", "7190" + nDay + "000008", strDay + " 00:00:00");
            // 000009 ends up at 23:59:59 on the day before, and 000008 at 00:00:00 on the day
            // after, which tests both ends of the day.
            Db.Exec("UPDATE tb_postitem SET LoadTime=LoadTime - INTERVAL 1 SECOND WHERE PostNo=?p0", "7190" + nDay + "000009");
            Db.Exec("UPDATE tb_postitem SET LoadTime=LoadTime + INTERVAL 1 DAY WHERE PostNo=?p0", "7190" + nDay + "000008");

            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_TransferFeePrint());
            // The time of day is 15:00, yet the query must still cover the whole date.
            Ui.Get<DateTimePicker>(frm, "dateTP_Date").Value = new DateTime(2019, 7, nDay, 15, 0, 0);
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            return frm;
        }

        // 导出一次，返回导出的文件（路径 c:\快递小管家导出文件\... 在 Mono 下是当前目录中的文件名）
        static HSSFWorkbook Export(Frm_TransferFeePrint frm, string strButton, string strAnswer, out string strFile)
        {
            string strPrefix = "c:\\快递小管家导出文件\\演示网点中转费" + Ui.Get<DateTimePicker>(frm, "dateTP_Date").Value.ToString("yyyy-MM-dd") + "---";
            // Old exports matching the name are deleted, so the Single below finds only the file
            // written by this click.
            foreach (var f in Directory.GetFiles(".", strPrefix + "*.xls")) File.Delete(f);
            var texts = Ui.Click(frm, strButton, strAnswer);
            Assert.Single(texts);
            Assert.StartsWith("导出文件  演示网点中转费", texts[0]);
            strFile = Path.GetFileName(Directory.GetFiles(".", strPrefix + "*.xls").Single());
            // The workbook is read in full before the stream closes, so the caller can delete the
            // file.
            using (var fs = File.OpenRead(strFile)) return new HSSFWorkbook(fs);
        }

        static string Text(ISheet sheet, int nRow, int nCol)
        {
            var cell = sheet.GetRow(nRow)?.GetCell(nCol);
            // Numeric cells go through double.ToString, so a stored 0.80 reads "0.8". A missing
            // row or cell gives null.
            return cell == null ? null : cell.CellType == CellType.Numeric ? cell.NumericCellValue.ToString() : cell.StringCellValue;
        }

        [Fact]
        public void QueryADayAndExportThePlainLayout()
        {
            var frm = QueryDay(15);
            Assert.Equal("3", Ui.Get<Label>(frm, "label_RowNum").Text);
            // 1.50 + 0.80 + 3.00 = 5.30 for the weight; 4.50 + 2.50 + 17.00 = 24.00 for the fee.
            Assert.Equal("5.30", Ui.Get<Label>(frm, "lb_TotalWeight").Text);
            Assert.Equal("24.00", Ui.Get<Label>(frm, "lb_TotalTransferFee").Text);
            var grid = Ui.Get<DataGridView>(frm, "dataGV_TransferFee");
            // Rows are ordered by PostNo, not by load time.
            Assert.Equal(new[] { "719015000001", "719015000002", "719015000003" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单号"].Value.ToString()));

            string strFile;
            var sheet = Export(frm, "btn_Export_NPOI", "Yes", out strFile).GetSheetAt(0);
            Assert.Equal("演示网点中转费2019-07-15", Text(sheet, 0, 0));
            Assert.Equal(new[] { "序号", "单号", "重量", "目的地", "中转费" }, Enumerable.Range(0, 5).Select(c => Text(sheet, 1, c)));
            // Row 0 holds the title and row 1 the headers, so data starts at row 2.
            Assert.Equal(new[] { "1", "719015000001", "0.8", "江苏", "2.5" }, Enumerable.Range(0, 5).Select(c => Text(sheet, 2, c)));
            Assert.Equal(new[] { "3", "719015000003", "1.5", "北京", "4.5" }, Enumerable.Range(0, 5).Select(c => Text(sheet, 4, c)));
            Assert.Equal("中转费合计： 24.00 元", Text(sheet, 5, 0));
            // 答 Yes 时经 xdg-open 打开该文件
            string strLog = Environment.GetEnvironmentVariable("XDG_OPEN_LOG") ?? "/tmp/xdg-open.log";
            // Polls for up to 100 × 50 ms = 5 s until the log names the exported file.
            for (int n = 0; n < 100 && !(File.Exists(strLog) && File.ReadAllText(strLog).Contains(strFile)); n++) System.Threading.Thread.Sleep(50);
            Assert.Contains(strFile, File.ReadAllText(strLog));
            File.Delete(strFile);
            frm.Dispose();
        }

        [Fact]
        public void ExportTheCompactLayout()
        {
            var frm = QueryDay(25);
            string strFile;
            var sheet = Export(frm, "btn_ExportSmall_NPOI", "No", out strFile).GetSheetAt(0);
            File.Delete(strFile);
            Assert.Equal("演示网点中转费2019-07-25", Text(sheet, 0, 0));
            // Two five-column blocks, with an empty column 5 between them.
            Assert.Equal(new[] { "序号", "单号", "重量", "目的地", "中转费", "", "序号", "单号", "重量", "目的地", "中转费" },
                Enumerable.Range(0, 11).Select(c => Text(sheet, 1, c)));
            // 三件分两栏：左栏 1、2，右栏 3
            Assert.Equal(new[] { "1", "719025000001", "2", "719025000002" }, new[] { Text(sheet, 2, 0), Text(sheet, 2, 1), Text(sheet, 3, 0), Text(sheet, 3, 1) });
            Assert.Equal(new[] { "3", "719025000003", "1.5", "北京", "4.5" }, Enumerable.Range(6, 5).Select(c => Text(sheet, 2, c)));
            // The right block has only one row, so its second row is empty.
            Assert.Null(Text(sheet, 3, 7));
            // The total comes right after the two data rows, one row higher than in the plain
            // layout.
            Assert.Equal("中转费合计： 24.00 元", Text(sheet, 4, 0));
            frm.Dispose();
        }

        [Fact]
        public void ExportBeforeAQueryIsRefused()
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_TransferFeePrint());
            Assert.Equal(new[] { "请先查询要导出日期的中转费！" }, Ui.Click(frm, "btn_Export_NPOI"));
            Assert.Equal(new[] { "请先查询要导出日期的中转费！" }, Ui.Click(frm, "btn_ExportSmall_NPOI"));
            frm.Dispose();
        }
    }
}
