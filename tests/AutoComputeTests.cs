/*
 * Runs the automatic freight computation on the data-input form against three imported waybills
 * and checks each row's money columns. ImportSheet seeds a salesman, three customers and two
 * release records, writes a three-row sheet and imports it through the form's import button. It
 * returns the open form, which each test then drives through the auto-process button. The question
 * box gets No, Yes (with the customer dialog filled in) or Cancel. Rows flattens the grid into one
 * string per waybill, and LogCount checks which branch wrote its operating-log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：自动计算运费（btn_AutoProcess_Click、Frm_AutoProcess、pdrZTOandYTOAutoCompute）
    // 价格：标准价格表、标准中转费表（account.sql），demo 的发票 6%、每件成本 0.5
    public class AutoComputeTests
    {
        // 三个圆通面单：江苏 2.3kg 登记给 strCustomer1（默认双百分比且要发票），北京 0.3kg 登记给
        // strCustomer2（默认单件定额），四川 1.1kg 未登记（无客户）
        internal static Frm_DataInput ImportSheet(string strPrefix, string strCustomer1 = "i6双百客户", string strCustomer2 = "i6定额客户")
        {
            // INSERT IGNORE makes the seeding repeatable: the tests share customer and waybill
            // names, and rows that already exist are left as they are rather than failing the
            // insert.
            Ui.SignIn();
            Db.Exec("INSERT IGNORE INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','赵六i6',61)");
            // The parameters are customer name, dividend rule, salesman and invoice flag; every
            // seeded customer uses the standard price table and edition '1'.
            string strSql = "INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) VALUES('demo',?p0,61,'标准价格表',?p1,'1',?p2,?p3)";
            Db.Exec(strSql, "i6双百客户", "双百分比", "张三", "是");
            Db.Exec(strSql, "i6定额客户", "单件定额", "张三", "否");
            Db.Exec(strSql, "i6百分比客户", "单件百分比", "赵六i6", "否");
            // Only waybills 01 and 02 get a release record, so 03 imports without a customer;
            // callers may pass other customer names so the same sheet exercises other price
            // tables.
            strSql = "INSERT IGNORE INTO tb_postrelease(UserID,PostNo,SeqNo,ReleaseTime,CustomerName,Salesman) VALUES('demo',?p0,1,'2026-01-03 09:30:00',?p1,'张三')";
            Db.Exec(strSql, strPrefix + "01", strCustomer1);
            Db.Exec(strSql, strPrefix + "02", strCustomer2);
            // The file name and waybill numbers come from the prefix, so each test gets its own
            // file and numbers, e.g. "4610000000" + "01" gives "461000000001".
            string strPath = ImportTests.MakeSheet("i6" + strPrefix + ".xls",
                new object[] { "运单号码", "揽收时间", "揽收重量", "输入重量", "派件网点" },
                new object[] { strPrefix + "01", "2026-01-05 08:05:00", 2.3, 2.3, "江苏苏州" },
                new object[] { strPrefix + "02", "2026-01-05 09:00:00", 0.3, 0.3, "北京朝阳" },
                new object[] { strPrefix + "03", "2026-01-05 10:00:00", 1.1, 1.1, "四川成都" });
            var frm = Ui.Show(() => new Frm_DataInput());
            // The import opens a file dialog; Ui.Answer hands each shown form to ChooseFile, which
            // types the path and presses open. Checking three rows confirms the import worked
            // before any test relies on it.
            Ui.Answer(() => Ui.Get<Button>(frm, "btn_InputWeight_NPOI").PerformClick(), f => ImportTests.ChooseFile(f, strPath));
            Assert.Equal(3, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            return frm;
        }

        // 运单号 → 客户、业务员、备注、正价、实收价、提成、中转费、发票费用、毛利润
        internal static Dictionary<string, string> Rows(Frm_DataInput frm)
        {
            // The order of this array fixes the field order in the joined string, so an empty
            // remark shows as two adjacent spaces after the salesman in the expected strings.
            string[] columns = { "columnCustomer", "columnSalesman", "columnRemarks", "ColumnStandardPrice", "columnActPrice", "ColumnDividends", "ColumnTransferFee", "ColumnInvoiceFee", "ColumnNetIncome" };
            // ToDictionary throws on a repeated waybill number. Convert.ToString turns null cells
            // into "", which is why the customerless row's string starts with three spaces.
            return Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Cast<DataGridViewRow>().ToDictionary(
                r => r.Cells["columnPostNo"].Value.ToString(),
                r => string.Join(" ", columns.Select(c => Convert.ToString(r.Cells[c].Value))));
        }

        /// <summary>
        /// Filters on Cls_Common.nLogSeqNo as it is when called; the unboxing cast needs Db.Scalar
        /// to return a boxed long.
        /// </summary>
        static long LogCount(string strContent)
        {
            return (long)Db.Scalar("SELECT COUNT(*) FROM tb_operatinglog WHERE UserID='demo' AND LogInNo=?p0 AND OptForm='发件信息录入' AND OptContent=?p1", Cls_Common.nLogSeqNo, strContent);
        }

        [Fact]
        public void ComputeWithNoKeepsTheCustomersAndPricesEachRow()
        {
            // Answering No keeps each row's registered customer; the answer list shows exactly two
            // message boxes, the question and the completion notice.
            var frm = ImportSheet("4610000000");
            Assert.Equal(new[] { "需要重新设定客户么？", "自动计算完成！" }, Ui.Click(frm, "btn_AutoProcess", "No"));
            var rows = Rows(frm);
            // 江苏 2.3kg：正价 8+1×3+2=13，提成 15%，发票 6%，中转费 3.5+1×1+0.5=5，13−1.95−5−0.78−0.5
            Assert.Equal("i6双百客户 张三  13.00 13.00 1.95 5.00 0.78 4.77", rows["461000000001"]);
            // 北京 0.3kg：正价 6，提成 1，中转费 3，无发票
            Assert.Equal("i6定额客户 张三  6.00 6.00 1.00 3.00 0.00 1.50", rows["461000000002"]);
            // 无客户的行保持原样
            Assert.Equal("   0.00 0.00 0.00 0.00 0.00 0.00", rows["461000000003"]);
            // The computation must leave no rows in tb_temp for this user.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_temp WHERE UserID='demo'"));
            Assert.Equal(1L, LogCount("自动计算运费！---不匹配客户。"));
            frm.Dispose();
        }

        [Fact]
        public void ComputeWithYesPutsTheDialogsCustomerOnEveryRow()
        {
            // The callback returns false for every form that is not Frm_AutoProcess, so the
            // message boxes are answered by the trailing "Yes".
            var frm = ImportSheet("4620000000");
            string strSalesman = null;
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_AutoProcess").PerformClick(), f =>
            {
                if (!(f is Frm_AutoProcess)) return false;
                Ui.Get<ComboBox>(f, "cmb_Customer").SelectedItem = "i6百分比客户";
                // The salesman is read after the customer is picked, because the dialog fills it
                // from that customer (checked below).
                strSalesman = Convert.ToString(Ui.Get<ComboBox>(f, "cmb_Salesman").SelectedItem);
                Ui.Get<TextBox>(f, "tb_Remarks").Text = "i6备注";
                Ui.Get<Button>(f, "btn_OK").PerformClick();
                return true;
            }, "Yes");
            Assert.Equal(new[] { "需要重新设定客户么？", "自动计算完成！" }, texts);
            Assert.Equal("赵六i6", strSalesman);
            var rows = Rows(frm);
            // The single-percentage rule takes 10%: 1.30 of 13; no invoice, so net is 13 − 1.30 −
            // 5 − 0.5 = 6.20. Row 02 gives 6 − 0.60 − 3 − 0.5 = 1.90.
            Assert.Equal("i6百分比客户 赵六i6 i6备注 13.00 13.00 1.30 5.00 0.00 6.20", rows["462000000001"]);
            Assert.Equal("i6百分比客户 赵六i6 i6备注 6.00 6.00 0.60 3.00 0.00 1.90", rows["462000000002"]);
            // 四川 1.1kg：正价 12+0×7+4=16，中转费在首重附加重量内 5.5
            Assert.Equal("i6百分比客户 赵六i6 i6备注 16.00 16.00 1.60 5.50 0.00 8.40", rows["462000000003"]);
            // Exactly one log entry for the matched-customer branch.
            Assert.Equal(1L, LogCount("自动计算运费！---匹配客户。"));
            frm.Dispose();
        }

        [Fact]
        public void ComputeCallsTheProcedureBoundToEachPriceTable()
        {
            // Step table: a fixed 10 for 0–1 kg, then 4 per 1 kg step above that, all for one
            // destination.
            Db.Exec("INSERT IGNORE INTO tb_steppricetable(UserID,PriceTableName,SeqNo,Destination,WeightNo,PriceType,WeightFrom,WeightTo,StepWeight,PriceFee) VALUES "
                + "('demo','i6阶梯表',7,'江苏',21,'定价',0,1,0,10),('demo','i6阶梯表',7,'江苏',22,'递增',1,9999.99,1,4)");
            // This binding row is what makes the computation call the procedure; the second
            // customer's table has no binding, so its standard price stays 0.
            Db.Exec("INSERT IGNORE INTO tb_pricepdrrelation(UserID,PriceTableName,PdrName) VALUES('demo','i6阶梯表','pdrComputeStepPrice')");
            string strSql = "INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName) VALUES('demo',?p0,61,?p1,'单件定额','1','张三')";
            Db.Exec(strSql, "i6阶梯客户", "i6阶梯表");
            Db.Exec(strSql, "i6无价客户", "i6无绑定表");
            // The two new customers replace the defaults, so waybill 01 gets the step-priced
            // customer and 02 the unbound one.
            var frm = ImportSheet("4650000000", "i6阶梯客户", "i6无价客户");
            Assert.Equal(new[] { "需要重新设定客户么？", "自动计算完成！" }, Ui.Click(frm, "btn_AutoProcess", "No"));
            var rows = Rows(frm);
            // 阶梯表：江苏 2.3kg 为 10 + 2×4 = 18
            Assert.Equal("i6阶梯客户 张三  18.00 18.00 1.00 5.00 0.00 11.50", rows["465000000001"]);
            // 价格表没有绑定过程：正价 0
            Assert.Equal("i6无价客户 张三  0.00 0.00 1.00 3.00 0.00 -4.50", rows["465000000002"]);
            // Fixed per-piece dividend 1.00 on both rows: 18 − 1 − 5 − 0.5 = 11.50 and 0 − 1 − 3 −
            // 0.5 = −4.50.
            frm.Dispose();
        }

        [Fact]
        public void CancelComputesNothing()
        {
            // Cancel shows only the question box and changes no cell. Row 01 already has its
            // customer from the import but all amounts are 0.00, so the import itself prices
            // nothing. No log entry is written for either branch.
            var frm = ImportSheet("4630000000");
            var before = Rows(frm);
            Assert.Equal(new[] { "需要重新设定客户么？" }, Ui.Click(frm, "btn_AutoProcess", "Cancel"));
            Assert.Equal(before, Rows(frm));
            Assert.Equal("i6双百客户 张三  0.00 0.00 0.00 0.00 0.00 0.00", before["463000000001"]);
            Assert.Equal(0L, LogCount("自动计算运费！---不匹配客户。") + LogCount("自动计算运费！---匹配客户。"));
            frm.Dispose();
        }
    }
}
