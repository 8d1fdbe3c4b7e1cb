/*
 * Checks how step price tables are saved and how waybill prices are computed, both through the
 * screens and by calling the price procedures directly. The constructor seeds a step table through
 * pdrSaveStepPriceTable, plus four customers that pair that table or the standard one with
 * different dividend rules and invoice settings. NewTable, Select and AddBand drive the
 * price-table screen in the order it needs: create the table, pick destinations, then add weight
 * bands to them. Price calls a procedure the way the program does and reads back its output fee.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 自定义价格表的保存（pdrSaveStepPriceTable），发件信息录入修改运单时的正价、提成、发票、中转费、
    // 净利润（pdrComputeStepPrice / pdrComputeStandardPrice）
    public class PricingTests
    {
        const string strStepTable = "i5阶梯价格表";
        const string strQueryDay = "2003-05-05";

        // 测试用阶梯价格表及客户（其他测试不用这些名称）
        public PricingTests()
        {
            // xUnit builds a new instance for every test, so this count guard keeps the seeded
            // table from being saved again once it exists.
            if (Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName=?p0", strStepTable)) == 0)
            {
                // One flat message with fields joined by the "[{" marker: the user and table name
                // come first, then nine fields per row, among them the weight range, computation
                // type, step weight and fee. Jiangsu gets a fixed band and two incremental bands,
                // and Zhejiang adds a special band from 5 to 10.
                string strMsg = "demo[{" + strStepTable + "[{"
                    + "江苏[{21[{7[{0.00[{1.00[{定价[{0.00[{10.00[{2026/1/5 8:05:00[{"
                    + "江苏[{22[{7[{1.00[{3.00[{递增[{1.00[{5.00[{2026/1/5 8:05:00[{"
                    + "江苏[{23[{7[{3.00[{9999.99[{递增[{0.50[{2.00[{2026/1/5 8:05:00[{"
                    + "浙江[{21[{8[{0.00[{1.00[{定价[{0.00[{10.00[{2026/1/5 8:05:00[{"
                    + "浙江[{22[{8[{1.00[{5.00[{递增[{1.00[{5.00[{2026/1/5 8:05:00[{"
                    + "浙江[{23[{8[{5.00[{10.00[{特殊[{1.00[{2.50[{2026/1/5 8:05:00[{"
                    + "浙江[{24[{8[{10.00[{9999.99[{递增[{1.00[{4.00[{2026/1/5 8:05:00[{";
                Db.Exec("CALL pdrSaveStepPriceTable(?p0, 7)", strMsg);
            }
            // The invoice setting decides the expected invoice fee. The two customers with the yes
            // value get 6% of the actual price (20 → 1.2, 5 → 0.3, 10 → 0.6), and the two with no
            // get 0.
            string strCustomers = "INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed,StartDate) VALUES"
                + "('demo','i5阶梯定额',901,?p0,'单件定额','1','张三','是',NOW()),"
                + "('demo','i5阶梯底价',902,?p0,'底价无提成','1','张三','否',NOW()),"
                + "('demo','i5标准百分比',903,'标准价格表','单件百分比','1','张三','否',NOW()),"
                + "('demo','i5标准双百分比',904,'标准价格表','双百分比','1','张三','是',NOW())";
            Db.Exec(strCustomers, strStepTable);
        }

        // 按程序的调用方式（存储过程，输出参数 dFee）取正价
        static decimal Price(string strPdr, string strTable, string strDestn, decimal dWeight)
        {
            using (var conn = new MySqlConnection(Cls_Common.strConnection))
            {
                conn.Open();
                var cmd = new MySqlCommand(strPdr, conn) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@strUserid", "demo");
                cmd.Parameters.AddWithValue("@strStepPriceTableName", strTable);
                cmd.Parameters.AddWithValue("@strDestn", strDestn);
                cmd.Parameters.AddWithValue("@dWeight", dWeight);
                // The fee comes back only through this output parameter, so ExecuteNonQuery is
                // enough and no result set is read.
                cmd.Parameters.Add("@dFee", MySqlDbType.Decimal).Direction = ParameterDirection.Output;
                cmd.ExecuteNonQuery();
                return Convert.ToDecimal(cmd.Parameters["@dFee"].Value);
            }
        }

        // 新建价格表画面：输入名称并新建（已有价格表时先查询，不基于已有价格表）
        static Frm_StepPriceTable NewTable(string strName)
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_StepPriceTable());
            if (Ui.Get<Button>(frm, "btn_Query").Enabled)
                Ui.Click(frm, "btn_Query");
            Ui.Get<TextBox>(frm, "tb_NewPriceTableName").Text = strName;
            Ui.Click(frm, "btn_New", "Yes", "No");
            return frm;
        }

        // 为选中的目的地添加一段计价规则
        static void AddBand(Form frm, int nType, string strTo, string strStep, string strFee)
        {
            // Index 0 makes a fixed-price band and index 1 an incremental one, as the rows saved
            // in the screen test show.
            Ui.Get<ComboBox>(frm, "cmb_ComputeType").SelectedIndex = nType;
            Ui.Get<TextBox>(frm, "tb_WeightTo").Text = strTo;
            // Null leaves the step box untouched, for fixed-price bands that have no step.
            if (strStep != null)
                Ui.Get<TextBox>(frm, "tb_StepWeight").Text = strStep;
            Ui.Get<TextBox>(frm, "tb_PriceFee").Text = strFee;
            Assert.Empty(Ui.Click(frm, "btn_AddRule"));
        }

        static void Select(Form frm, string strDestn)
        {
            // Picking the item and pressing the select button takes the destination out of the
            // full list and into the set that later bands apply to.
            Ui.Get<ListBox>(frm, "lstBox_All").SelectedItem = strDestn;
            Ui.Click(frm, "btn_Selected");
        }

        [Fact]
        public void SaveStepPriceTableThroughTheScreen()
        {
            const string strName = "i5两地价格表";
            var frm = NewTable(strName);
            foreach (string strDestn in new[] { "江苏", "北京" })
            {
                Select(frm, strDestn);
                AddBand(frm, 0, "1.00", null, "10");
                AddBand(frm, 1, "9999.99", "1.00", "5");
                Assert.Single(Ui.Click(frm, "btn_Complete"));
            }
            Assert.Equal(new[] { "确定要保存价格表么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "Yes"));
            frm.Dispose();

            // Each destination's two bands become two rows. Ordering by SeqNo puts Beijing (4)
            // before Jiangsu (7), so row 0 is Beijing's first band and row 3 is Jiangsu's second.
            // That second band's WeightFrom of 1.00 is the WeightTo of the band before it, and its
            // WeightNo of 22 follows 21.
            var rows = Db.Table("SELECT Destination,SeqNo,WeightNo,PriceType,WeightFrom,WeightTo,StepWeight,PriceFee,StartDate FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName=?p0 ORDER BY SeqNo,WeightNo", strName);
            Assert.Equal(4, rows.Rows.Count);
            Assert.Equal(new object[] { "北京", 4, 21, "定价", 0.00m, 1.00m, 0.00m, 10.00m }, rows.Rows[0].ItemArray.Take(8).ToArray());
            Assert.Equal(new object[] { "江苏", 7, 22, "递增", 1.00m, 9999.99m, 1.00m, 5.00m }, rows.Rows[3].ItemArray.Take(8).ToArray());
            Assert.True((DateTime.Now - Convert.ToDateTime(rows.Rows[3]["StartDate"])).Duration().TotalHours < 1);
            // Saving also links the step procedure to the new table, logs the row count once and
            // makes the name selectable on the customer screen.
            Assert.Equal("pdrComputeStepPrice", Db.Scalar("SELECT PdrName FROM tb_pricepdrrelation WHERE UserID='demo' AND PriceTableName=?p0", strName));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tb_operatinglog WHERE UserID='demo' AND OptForm='自定义价格表' AND OptContent=?p0", "保存 " + strName + " 自定义价格表 ！共： 4条！"));

            var frmCustomer = Ui.Show(() => new Frm_Customer());
            Assert.Contains(strName, Ui.Get<ComboBox>(frmCustomer, "cmb_PriceTable").Items.Cast<object>().Select(o => o.ToString()));
            frmCustomer.Dispose();
        }

        // 超过 40000 字的价格表分批保存，每批都以用户ID和价格表名称开头
        [Fact]
        public void SaveLongStepPriceTableInBatches()
        {
            const string strName = "i5全国长价格表";
            var frm = NewTable(strName);
            var lstAll = Ui.Get<ListBox>(frm, "lstBox_All");
            // Each selection removes the first item from the full list, so the loop ends once
            // every destination is chosen.
            while (lstAll.Items.Count > 0)
                Select(frm, lstAll.Items[0].ToString());
            // Each band is applied to all chosen destinations. Band i ends at weight i, so 30
            // bands over 31 destinations give the 930 rows checked below.
            for (int i = 1; i <= 30; i++)
                AddBand(frm, 1, i + ".00", "1.00", "2.00");
            Assert.Equal(new[] { "确定要保存价格表么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "Yes"));
            frm.Dispose();

            Assert.Equal(31L * 30, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName=?p0", strName));
            // WeightNo starts at 21, so WeightTo = WeightNo − 20 for every band of one
            // destination: band 1 has WeightNo 21 and WeightTo 1.00, and band 30 has 50 and 30.00.
            // Finding all 30 shows no batch dropped or shifted rows.
            Assert.Equal(30L, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName=?p0 AND Destination='西藏' AND PriceType='递增' AND WeightTo=WeightNo-20", strName));
        }

        // 发件信息录入：查询某日的运单，选中并修改，按客户的价格表及提成规则重新计算
        [Theory]
        // 阶梯表 江苏 2.3：10 + 2×5 = 20；单件定额 1；发票 6%；中转费 3.5 + 1 + 0.5；净利润 20 − 1 − 5 − 1.2 − 0.5
        [InlineData("9105000001", "i5阶梯定额", "江苏", "2.3", "0", 20, 20, 1, 1.2, 5, 12.3)]
        // 阶梯表 浙江 0.5：定价 10；底价无提成；不开发票；中转费 半首重 2.5
        [InlineData("9105000002", "i5阶梯底价", "浙江", "0.5", "0", 10, 10, 0, 0, 2.5, 7)]
        // 标准价格表 辽宁 2.7：12 + 7 + 7 = 26；单件百分比 10%；中转费 5.5 + 3 + 3
        [InlineData("9105000003", "i5标准百分比", "辽宁", "2.7", "0", 26, 26, 2.6, 0, 11.5, 11.4)]
        // 标准价格表 北京 0.5：半首重 6；实收 5 低于正价，双百分比按 5%；中转费 3
        [InlineData("9105000004", "i5标准双百分比", "北京", "0.5", "5", 6, 5, 0.25, 0.3, 3, 0.95)]
        // 标准价格表 北京 1：首重 10；实收取正价，双百分比按 15%；中转费 4.5
        [InlineData("9105000005", "i5标准双百分比", "北京", "1", "0", 10, 10, 1.5, 0.6, 4.5, 2.9)]
        public void ModifyWaybillComputesPriceCommissionAndIncome(string strPostNo, string strCustomer, string strDestn, string strWeight, string strActPrice,
            decimal dStandard, decimal dAct, decimal dDividends, decimal dInvoice, decimal dTransfer, decimal dNetIncome)
        {
            // Deleting first lets the test rerun on the same number. The item starts with actual
            // price 0, and the recomputation fills it in.
            Db.Exec("DELETE FROM tb_postitem WHERE UserID='demo' AND PostNo=?p0", strPostNo);
            Db.Exec("INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Destination,ActPrice,CustomerName,Salesman,PostType,ModifiedFlag) VALUES('demo',?p0,?p1,?p2,?p3,0,?p4,'张三','正付',1)",
                strPostNo, DateTime.Parse(strQueryDay + " 10:00:00"), decimal.Parse(strWeight), strDestn, strCustomer);
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_DataInput());
            Ui.Get<DateTimePicker>(frm, "dateTP_Date").Value = DateTime.Parse(strQueryDay);
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            Ui.Get<TextBox>(frm, "tb_PostNo").Text = strPostNo;
            // "0" lets the actual price take the standard price, while 5 in the fourth case is
            // kept as typed and lowers the dividend rate.
            Ui.Get<ComboBox>(frm, "cmb_ActPrice").Text = strActPrice;
            Assert.Empty(Ui.Click(frm, "btn_Modify"));

            var grid = Ui.Get<DataGridView>(frm, "dataGV_DataInput");
            // The grid holds every item of the queried day, so the row is found by post number,
            // and Single also fails if that number appears twice.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["columnPostNo"].Value.ToString() == strPostNo);
            Func<string, decimal> cell = strColumn => Convert.ToDecimal(row.Cells[strColumn].Value);
            Assert.Equal(strCustomer, row.Cells["columnCustomer"].Value);
            Assert.Equal(dStandard, cell("ColumnStandardPrice"));
            Assert.Equal(dAct, cell("columnActPrice"));
            Assert.Equal(dDividends, cell("ColumnDividends"));
            Assert.Equal(dInvoice, cell("ColumnInvoiceFee"));
            Assert.Equal(dTransfer, cell("ColumnTransferFee"));
            // In every case, net income is the actual price minus dividends, transfer fee and
            // invoice fee, minus a further 0.5. For the fourth case: 5 − 0.25 − 3 − 0.3 − 0.5 =
            // 0.95.
            Assert.Equal(dNetIncome, cell("ColumnNetIncome"));
            frm.Dispose();
        }

        // 阶梯价格：定价、递增（不足一步按一步，至截止重量为止）、特殊（取代之前各段），无该目的地为 0；
        // 普通价格表：半首重、首重、续重的整公斤及小数部分，无该目的地为 0
        [Theory]
        [InlineData("pdrComputeStepPrice", strStepTable, "江苏", 0.5, 10)]      // 定价
        [InlineData("pdrComputeStepPrice", strStepTable, "江苏", 1, 10)]        // 递增段从 1 以上开始
        [InlineData("pdrComputeStepPrice", strStepTable, "江苏", 2.3, 20)]      // 10 + 2 步 × 5
        [InlineData("pdrComputeStepPrice", strStepTable, "江苏", 4.2, 26)]      // 10 + 2 × 5（至 3）+ 3 步(0.5) × 2
        [InlineData("pdrComputeStepPrice", strStepTable, "浙江", 6.5, 17.5)]    // 特殊：全部 7 步 × 2.5，取代 10 + 4 × 5
        [InlineData("pdrComputeStepPrice", strStepTable, "浙江", 10, 25)]       // 特殊到截止重量为止
        [InlineData("pdrComputeStepPrice", strStepTable, "浙江", 12, 38)]       // 超出特殊段：10 + 4 × 5 + 2 × 4
        [InlineData("pdrComputeStepPrice", strStepTable, "北京", 2, 0)]         // 无计价规则
        [InlineData("pdrComputeStandardPrice", "标准价格表", "辽宁", 0.5, 7)]
        [InlineData("pdrComputeStandardPrice", "标准价格表", "辽宁", 1, 12)]
        [InlineData("pdrComputeStandardPrice", "标准价格表", "辽宁", 2.3, 23)]  // 12 + 7 + 半续重 4
        [InlineData("pdrComputeStandardPrice", "标准价格表", "辽宁", 3, 26)]    // 12 + 2 × 7
        [InlineData("pdrComputeStandardPrice", "标准价格表", "i5无此地", 3, 0)]
        public void PriceProceduresFollowTheBands(string strPdr, string strTable, string strDestn, decimal dWeight, decimal dFee)
        {
            // Partial steps round up. For Jiangsu at 4.2, the 1.2 above 3 is 2.4 steps of 0.5,
            // charged as 3 steps at 2, which adds 6 to the 20 reached at 3.
            Assert.Equal(dFee, Price(strPdr, strTable, strDestn, dWeight));
        }
    }
}
