/*
 * Tests spreadsheet import into Frm_DataInput under several express-company settings, plus the two
 * ways of assigning customers afterwards. MakeSheet writes .xls or .xlsx files with NPOI, and
 * ChooseFile fills Mono's file dialog through its private fields. Open sets
 * Cls_Common.strExpressCompany before the form is built, which selects the sheet layout and
 * matching rules, and Close restores it. Grid maps waybill numbers to rows. Tests cover header
 * checks, destination fitting, customer matching from release records, dropping ten-digit numbers
 * and duplicates, and the saved-waybill limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：表格导入及匹配 (btn_InputWeight_NPOI_Click, pdrZTOandYTOFitCustomerAndDestn,
    // pdrSTOandOtherExpressFitCustomer)、导入发件表格中的客户、韵达客户
    public class ImportTests
    {
        /// <summary>
        /// Public and non-public instance fields, because the dialog code reads Mono's private
        /// fields.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // Mono 的打开/保存文件对话框 (DialogForm) 中填入 strPath 并按下打开/保存；其他画面返回 false。
        // 用法：Ui.Answer(() => ..., f => ImportTests.ChooseFile(f, strPath), answers)
        public static bool ChooseFile(Form frm, string strPath)
        {
            // The dialog type is compared by name; any other form returns false and is left to the
            // caller's answers.
            if (frm.GetType().Name != "DialogForm") return false;
            // The owner field holds the FileDialog; the field names are Mono's, so GetField
            // returns null and the casts throw where they differ.
            object dialog = frm.GetType().GetField("owner", Any).GetValue(frm);
            Func<string, object> field = name => typeof(FileDialog).GetField(name, Any).GetValue(dialog);
            ((ComboBox)field("fileNameComboBox")).Text = strPath;
            ((Button)field("openSaveButton")).PerformClick();
            return true;
        }

        // 在临时文件夹中作成表格（扩展名 .xls 或 .xlsx），rows[0] 为表头；
        // string 写成文字单元格，数值写成数字单元格，null 不写单元格。返回文件的完整路径
        public static string MakeSheet(string strFileName, params object[][] rows)
        {
            string strDir = Path.Combine(Path.GetTempPath(), "PostAccountTests");
            Directory.CreateDirectory(strDir);
            string strPath = Path.Combine(strDir, strFileName);
            // ".xlsx" selects XSSF; any other extension gets the HSSF (.xls) format.
            IWorkbook workbook = strFileName.EndsWith(".xlsx") ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                {
                    // Strings become text cells and other values are converted to double; null
                    // leaves a gap, used for sparse total and blank rows.
                    if (rows[i][j] is string) row.CreateCell(j).SetCellValue((string)rows[i][j]);
                    else if (rows[i][j] != null) row.CreateCell(j).SetCellValue(Convert.ToDouble(rows[i][j]));
                }
            }
            // FileMode.Create overwrites a file of the same name, so reruns reuse the path.
            using (var fs = new FileStream(strPath, FileMode.Create)) workbook.Write(fs);
            return strPath;
        }

        // 以 strCompany 的用户显示发件信息录入（Cls_Common.strExpressCompany 由 Close 恢复）
        static Frm_DataInput Open(string strCompany)
        {
            Ui.SignIn();
            // Set before the form is constructed, so the form is built under this company value.
            Cls_Common.strExpressCompany = strCompany;
            Db.Exec("INSERT IGNORE INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','i4王五',42)");
            return Ui.Show(() => new Frm_DataInput());
        }

        static void Close(Form frm)
        {
            frm.Dispose();
            // Puts the default company value back for later tests.
            Cls_Common.strExpressCompany = "圆通";
        }

        static void Customer(string strName, string strZhiKe, int nSeqNo = 42)
        {
            // Values bind by position: name to ?p0, sheet name to ?p1, sequence number to ?p2,
            // whatever their order in the VALUES list.
            Db.Exec("INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,ZhiKeNameYTO) VALUES('demo',?p0,?p2,'标准价格表','单件定额','1','i4王五',?p1)", strName, strZhiKe, nSeqNo);
        }

        static void Release(string strPostNo, int nSeqNo, string strCustomer, DateTime dTime)
        {
            Db.Exec("INSERT IGNORE INTO tb_postrelease(UserID,PostNo,SeqNo,ReleaseTime,CustomerName,Salesman) VALUES('demo',?p0,?p1,?p2,?p3,'i4王五')", strPostNo, nSeqNo, dTime, strCustomer);
        }

        static List<string> Import(Frm_DataInput frm, string strPath, params string[] answers)
        {
            // The answers reply, in order, to the message boxes raised during the import.
            return Ui.Answer(() => Ui.Get<Button>(frm, "btn_InputWeight_NPOI").PerformClick(), f => ChooseFile(f, strPath), answers);
        }

        // 表格行：运单号 → 格子的值
        static Dictionary<string, DataGridViewRow> Grid(Frm_DataInput frm)
        {
            var rows = new Dictionary<string, DataGridViewRow>();
            foreach (DataGridViewRow row in Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows)
                rows.Add(row.Cells["columnPostNo"].Value.ToString(), row);
            return rows;
        }

        static string Cell(DataGridViewRow row, string strColumn)
        {
            // Convert.ToString gives "" for a null cell, which is what the empty-customer checks
            // compare against.
            return Convert.ToString(row.Cells[strColumn].Value);
        }

        [Fact]
        public void YTOSheetGivesRowsWithRegisteredCustomersAndFittedDestinations()
        {
            Customer("i4圆通客户", "");
            Customer("i4圆通新客户", "");
            // Adds a destination to the standard transfer-fee table so an outlet text containing
            // it fits to that destination.
            Db.Exec("INSERT IGNORE INTO tb_transferfeetable(UserID,TransferFeeName,SeqNo,Destination,IsUsing) VALUES('demo','标准中转费表',41,'i4苏州','1')");
            var dRelease = new DateTime(2026, 1, 3, 9, 30, 0);
            // Two releases of one waybill a day apart; the later one (sequence 2) supplies the
            // customer.
            Release("442000000001", 1, "i4圆通客户", dRelease.AddDays(-1));
            Release("442000000001", 2, "i4圆通新客户", dRelease);
            // The total row and the blank row are dropped, leaving three rows. Expected weights
            // are the larger of the two weight columns: 1.2 and 1.5 give 1.5; 2.5 and 0.8 give
            // 2.5.
            string strPath = MakeSheet("yto.xls",
                new object[] { "运单号码", "揽收时间", "揽收重量", "输入重量", "派件网点" },
                new object[] { "442000000001", "2026-01-05 08:05:00", 1.2, 1.5, "江苏i4苏州分部" },
                new object[] { "442000000002", "2026-01-05 09:00:00", 2.5, 0.8, "北京朝阳" },
                new object[] { "442000000003", "2026-01-05 10:00:00", 0.5, 0.5, "不明网点" },
                new object[] { "合计", null, 4.2, 2.8, null },
                new object[] { null, null, 4.2, 2.8, null });
            var frm = Open("圆通");
            try
            {
                var texts = Import(frm, strPath);
                Assert.Equal(new[] { "匹配完成！\n若需导入发件表格中的客户，请点击“导入发件表格中的客户”按钮！" }, texts);
                var rows = Grid(frm);
                Assert.Equal(3, rows.Count);
                var row = rows["442000000001"];
                Assert.Equal(1.5m, Convert.ToDecimal(row.Cells["columnCompanyWeight"].Value));
                Assert.Equal("i4苏州", Cell(row, "columnDestination"));
                Assert.Equal("江苏i4苏州分部", Cell(row, "columnInputDestination"));
                Assert.Equal("i4圆通新客户", Cell(row, "columnCustomer"));
                Assert.Equal("i4王五", Cell(row, "columnSalesman"));
                Assert.Equal(dRelease, Convert.ToDateTime(row.Cells["columnReleaseTime"].Value));
                Assert.Equal(new DateTime(2026, 1, 5, 8, 5, 0), Convert.ToDateTime(row.Cells["columnLoadTime"].Value));
                // Imported rows start with a remaining-rows count of 1 and are marked as needing a
                // save.
                Assert.Equal("1", Cell(row, "columnRemainRowsNum"));
                Assert.Equal("1", Cell(row, "columnNeedSave"));
                Assert.Equal(2.5m, Convert.ToDecimal(rows["442000000002"].Cells["columnCompanyWeight"].Value));
                Assert.Equal("北京", Cell(rows["442000000002"], "columnDestination"));
                Assert.Equal("", Cell(rows["442000000002"], "columnCustomer"));
                // An outlet that matches nothing leaves the destination empty.
                Assert.Equal("", Cell(rows["442000000003"], "columnDestination"));
                // The import must leave no rows in tb_temp.
                Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM tb_temp WHERE UserID='demo'")));
            }
            finally
            {
                Close(frm);
                // Removes the added transfer-fee row even if the test fails.
                Db.Exec("DELETE FROM tb_transferfeetable WHERE UserID='demo' AND Destination='i4苏州'");
            }
        }

        [Fact]
        public void ZTOSheetJoinsProvinceAndOutletAndCanDropItsTenDigitNumbers()
        {
            Customer("i4中通客户", "");
            Release("4430000000001", 1, "i4中通客户", new DateTime(2026, 1, 2));
            // Province and outlet are joined as "province(outlet)" for the input destination. The
            // single ten-digit number triggers the question, and "Yes" removes that row while the
            // remaining rows keep their order.
            string strPath = MakeSheet("zto.xlsx",
                new object[] { "运单编号", "揽件时间", "最大重量", "签收省份", "签收网点" },
                new object[] { "4430000000001", "2026-01-06 08:00:00", 3.2, "浙江省", "杭州西湖" },
                new object[] { "4430000002", "2026-01-06 08:10:00", 10, "上海", "浦东" },
                new object[] { "4430000000003", "2026-01-06 08:20:00", 0.4, "四川", "成都" });
            var frm = Open("中通");
            try
            {
                var texts = Import(frm, strPath, "Yes");
                Assert.Equal("导入的发件信息中含有1个包（10位数字的运单编号），是否自动清除？", texts[0]);
                var rows = Grid(frm);
                Assert.Equal(new[] { "4430000000001", "4430000000003" }, new List<string>(rows.Keys).ToArray());
                Assert.Equal("浙江省(杭州西湖)", Cell(rows["4430000000001"], "columnInputDestination"));
                Assert.Equal("浙江", Cell(rows["4430000000001"], "columnDestination"));
                Assert.Equal("i4中通客户", Cell(rows["4430000000001"], "columnCustomer"));
                Assert.Equal("四川", Cell(rows["4430000000003"], "columnDestination"));
            }
            finally { Close(frm); }
        }

        [Fact]
        public void YundaSheetReadsItsDatesAndCustomersComeFromAList()
        {
            Customer("i4韵达客户", "");
            Release("444000000001", 1, "i4韵达客户", new DateTime(2026, 1, 2));
            // Dates are text in yyyyMMdd form; destinations give province plus city, a
            // province-level city, or a city alone.
            string strPath = MakeSheet("yd.xls",
                new object[] { "运单号", "结算日期", "结算重量", "目的城市" },
                new object[] { "444000000001", "20260107", 1.1, "广东省深圳市" },
                new object[] { "444000000002", "20260107", 2.2, "重庆市" },
                new object[] { "444000000003", "20260108", 3.3, "重庆市" },
                new object[] { "444000000004", "20260108", 0.6, "成都市" });
            var frm = Open("韵达");
            try
            {
                Assert.Equal(new[] { "匹配完成！" }, Import(frm, strPath));
                var rows = Grid(frm);
                Assert.Equal(4, rows.Count);
                Assert.Equal(new DateTime(2026, 1, 7), Convert.ToDateTime(rows["444000000001"].Cells["columnLoadTime"].Value));
                Assert.Equal("广东", Cell(rows["444000000001"], "columnDestination"));
                Assert.Equal("i4韵达客户", Cell(rows["444000000001"], "columnCustomer"));
                Assert.Equal("重庆", Cell(rows["444000000002"], "columnDestination"));
                // 只有城市名：取该城市的省
                Assert.Equal("四川", Cell(rows["444000000004"], "columnDestination"));

                // 韵达客户：列表中的单号得到所选的客户及业务员
                Customer("i4韵达新客户", "", 43);
                // Kept so the dialog can be disposed after Ui.Answer returns.
                Form dialog = null;
                var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_YDCustomer").PerformClick(), f =>
                {
                    if (!(f is Frm_FitYDCustomer)) return false;
                    dialog = f;
                    Ui.Get<ComboBox>(f, "cmb_Customer").SelectedItem = "i4韵达新客户";
                    // Leading and trailing spaces, blank lines and a number not in the grid: only
                    // the two listed grid numbers are counted.
                    Ui.Get<RichTextBox>(f, "rtb_PostNo").Text = "444000000002\n 444000000003 \n\n444999999999\n";
                    // BeginInvoke runs the click after the callback returns; the confirmation it
                    // raises is answered by the trailing "Yes".
                    f.BeginInvoke(new Action(() => Ui.Get<Button>(f, "btn_SetCustomer").PerformClick()));
                    return true;
                }, "Yes");
                dialog.Dispose();
                Assert.Equal(new[] { "确定设置客户：i4韵达新客户 么？", "成功设置 2 个面单的客户!" }, texts);
                rows = Grid(frm);
                // The unlisted waybill keeps the customer it got from the release record.
                Assert.Equal("i4韵达客户", Cell(rows["444000000001"], "columnCustomer"));
                Assert.Equal("i4韵达新客户", Cell(rows["444000000002"], "columnCustomer"));
                Assert.Equal("i4韵达新客户", Cell(rows["444000000003"], "columnCustomer"));
                Assert.Equal("i4王五", Cell(rows["444000000003"], "columnSalesman"));
            }
            finally { Close(frm); }
        }

        [Fact]
        public void YundaCustomerListShowsTheFirstCustomersSalesmanAndNeedsACustomer()
        {
            Ui.SignIn();
            Db.Exec("INSERT IGNORE INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','i14业务员',99)");
            // SeqNo −1 is below the other seeded customers' numbers; the dialog is expected to
            // preselect this customer and its salesman.
            Db.Exec("INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName) VALUES('demo','i14首位客户',-1,'标准价格表','单件定额','1','i14业务员')");
            string strUserID = Cls_Common.strUserID;
            try
            {
                var frm = Ui.Show(() => new Frm_FitYDCustomer());
                Assert.Equal("i14首位客户", Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem);
                Assert.Equal("i14业务员", Ui.Get<ComboBox>(frm, "cmb_Salesman").SelectedItem);
                frm.Dispose();
                // 没有客户及业务员的用户
                Cls_Common.strUserID = "i14无客户";
                frm = Ui.Show(() => new Frm_FitYDCustomer());
                Ui.Get<RichTextBox>(frm, "rtb_PostNo").Text = "444000000001";
                Assert.Equal(new[] { "请选择客户及业务员！" }, Ui.Click(frm, "btn_SetCustomer"));
                frm.Dispose();
            }
            finally
            {
                // Restores the shared user ID and removes the two seeded rows.
                Cls_Common.strUserID = strUserID;
                Db.Exec("DELETE FROM tb_customertable WHERE UserID='demo' AND CustomerName='i14首位客户'");
                Db.Exec("DELETE FROM tb_salesmantable WHERE UserID='demo' AND SalesmanName='i14业务员'");
            }
        }

        [Fact]
        public void STOSheetFitsCustomersOnly()
        {
            Customer("i4申通客户", "");
            Release("445000000001", 1, "i4申通客户", new DateTime(2026, 1, 2));
            // The third row repeats the first and is dropped, leaving two rows; this layout fits
            // customers but no destination.
            string strPath = MakeSheet("sto.xls",
                new object[] { "运单编号", "重量", "录入时间" },
                new object[] { "445000000001", 1.8, "2026-01-09 11:00:00" },
                new object[] { "445000000002", 0.9, "2026-01-09 11:05:00" },
                new object[] { "445000000001", 1.8, "2026-01-09 11:00:00" });
            var frm = Open("申通");
            try
            {
                Assert.Equal(new[] { "匹配完成！" }, Import(frm, strPath));
                var rows = Grid(frm);
                Assert.Equal(2, rows.Count);
                Assert.Equal("i4申通客户", Cell(rows["445000000001"], "columnCustomer"));
                Assert.Equal("", Cell(rows["445000000001"], "columnDestination"));
                Assert.Equal(0.9m, Convert.ToDecimal(rows["445000000002"].Cells["columnCompanyWeight"].Value));
                Assert.Equal("", Cell(rows["445000000002"], "columnCustomer"));
            }
            finally { Close(frm); }
        }

        [Fact]
        public void ASheetWithoutItsHeadersIsRefused()
        {
            // The header lacks the outlet column, so the sheet is refused and the grid stays
            // empty.
            string strPath = MakeSheet("noheader.xls",
                new object[] { "运单号码", "揽收时间", "揽收重量" },
                new object[] { "446000000001", "2026-01-05 08:05:00", 1.2 });
            var frm = Open("圆通");
            try
            {
                Assert.Equal(new[] { "请导入含有《运单号码，揽收重量，揽收时间，派件网点》四项信息的表格!" }, Import(frm, strPath));
                Assert.Empty(Grid(frm));
            }
            finally { Close(frm); }
        }

        [Fact]
        public void AUserAtItsWaybillLimitIsRefusedBeforeAFileIsOpened()
        {
            var frm = Open("圆通");
            int nTop = Cls_Common.nPostTop;
            try
            {
                // Setting the limit to the current count puts the user exactly at it.
                Cls_Common.nPostTop = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo'"));
                bool bOpened = false;
                // Any file dialog that opens is recorded and closed, so the test cannot hang and
                // bOpened proves the refusal came first.
                var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_InputWeight_NPOI").PerformClick(), f =>
                {
                    if (f.GetType().Name != "DialogForm") return false;
                    bOpened = true;
                    f.Close();
                    return true;
                });
                Assert.Equal(new[] { "您已达到可以保存的发件数量上限 " + Cls_Common.nPostTop + " 件，请在账务统计画面删除部分历史数据后导入！" }, texts);
                Assert.False(bOpened);
            }
            finally { Cls_Common.nPostTop = nTop; Close(frm); }
        }

        [Fact]
        public void CustomersFromASecondSheetMatchThroughTheirSheetNames()
        {
            // Customers registered with the names that appear in the second sheet.
            Customer("i4直客甲", "i4表格甲");
            Customer("i4直客乙", "i4表格乙");
            string strPath = MakeSheet("yto2.xls",
                new object[] { "运单号码", "揽收时间", "揽收重量", "派件网点" },
                new object[] { "447000000001", "2026-01-05 08:05:00", 1.0, "上海" },
                new object[] { "447000000002", "2026-01-05 08:05:00", 1.0, "上海" },
                new object[] { "447000000003", "2026-01-05 08:05:00", 1.0, "上海" });
            // The trailing space after the second name still matches. The unknown name and the
            // number not in the grid are skipped, so the summary counts 2 waybills, one per
            // customer.
            string strCustomers = MakeSheet("yto2customers.xlsx",
                new object[] { "运单号", "发件客户名称" },
                new object[] { "447000000001", "i4表格甲" },
                new object[] { "447000000002", "i4表格乙 " },
                new object[] { "447000000003", "无此客户" },
                new object[] { "447000000099", "i4表格甲" });
            var frm = Open("圆通");
            try
            {
                Import(frm, strPath);
                var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_YTOFitZiKeCustomer").PerformClick(), f => ChooseFile(f, strCustomers));
                Assert.Equal(new[] { "确定需要导入发件表格中的客户么？", "合计成功导入发件表格中 2 件的客户和业务员！\n其中：\n\ti4直客甲 共 1 件\n\ti4直客乙 共 1 件\n" }, texts);
                var rows = Grid(frm);
                Assert.Equal("i4直客甲", Cell(rows["447000000001"], "columnCustomer"));
                Assert.Equal("i4王五", Cell(rows["447000000001"], "columnSalesman"));
                Assert.Equal("i4直客乙", Cell(rows["447000000002"], "columnCustomer"));
                Assert.Equal("", Cell(rows["447000000003"], "columnCustomer"));
            }
            finally { Close(frm); }
        }
    }
}
