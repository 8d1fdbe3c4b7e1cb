/*
 * Tests editing saved waybills on Frm_DataInput. Helpers write customers and waybills with REPLACE
 * INTO so reruns overwrite the same rows, and QueryDay signs in, opens the form and loads one day.
 * Modify types a waybill number and new field values, clicks modify and returns the message texts.
 * The customers' price table has no procedure binding, so standard price is 0 and dividends,
 * invoice fee, transfer fee and net income all follow from the actual price typed in. Tests cover
 * picking a waybill by number or by mouse, pricing per rule and weight band, input checks and
 * deletion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：查询已保存的一天、选运单、删除、修改并计价
    // （正价由客户价格表绑定的存储过程计算，属后续议题：此处客户的价格表未绑定过程，正价为 0）
    public class DataInputTests
    {
        /// <summary>
        /// All waybills are dated relative to this day so each query picks only the rows meant for
        /// it.
        /// </summary>
        static readonly DateTime dtDay = new DateTime(2024, 2, 29);

        // 客户：价格表无 TB_PricePdrRelation 行
        static string Customer(string strRule, string strInvoice)
        {
            // The name encodes rule and invoice flag, so each combination is its own customer and
            // repeated calls overwrite the same row.
            string strName = "录入测试" + strRule + strInvoice;
            Db.Exec("REPLACE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) " +
                "VALUES('demo',?p0,900,'录入测试无过程表',?p1,'1','张三',?p2)", strName, strRule, strInvoice);
            return strName;
        }

        // 已保存的运单
        static void Post(string strPostNo, DateTime dtLoad, decimal dWeight, string strDestn, string strCustomer)
        {
            // Every saved waybill starts with actual price 8, no salesman, no remarks and the
            // given type; tests then change these through the form.
            Db.Exec("REPLACE INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Destination,DeliverZone,ActPrice,CustomerName,Salesman,PostType,ModifiedFlag,Remarks) " +
                "VALUES('demo',?p0,?p1,?p2,?p3,'网点',8,?p4,'',?p5,1,'')", strPostNo, dtLoad, dWeight, strDestn, strCustomer, "正付");
        }

        // 登录，显示画面并查询 dtDay
        static Frm_DataInput QueryDay(DateTime dtQuery)
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_DataInput());
            Ui.Get<DateTimePicker>(frm, "dateTP_Date").Value = dtQuery;
            // A query of an existing day must raise no message box.
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            return frm;
        }

        static DataGridView Grid(Frm_DataInput frm)
        {
            return Ui.Get<DataGridView>(frm, "dataGV_DataInput");
        }

        static DataGridViewRow Row(Frm_DataInput frm, string strPostNo)
        {
            // Returns null when the number is not listed, which tests use to prove a row is
            // absent.
            return Grid(frm).Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["columnPostNo"].Value.ToString() == strPostNo);
        }

        // 鼠标点击运单的第一格（Mono 在 OnMouseDown 中引发 CellClick，此时 SelectedCells 仍是之前选中的格子）
        static void ClickRow(Frm_DataInput frm, string strPostNo)
        {
            var grid = Grid(frm);
            // Aims 5 px inside cell 0 of the row; GetCellDisplayRectangle is empty for an
            // undisplayed cell, so the row must be on screen.
            Rectangle rect = grid.GetCellDisplayRectangle(0, Row(frm, strPostNo).Index, false);
            var args = new MouseEventArgs(MouseButtons.Left, 1, rect.X + 5, rect.Y + 5, 0);
            Ui.Call(grid, "OnMouseDown", args);
            Ui.Call(grid, "OnMouseUp", args);
        }

        // 输入单号选运单，填写各项后点“修改”
        static List<string> Modify(Frm_DataInput frm, string strPostNo, string strDestn, string strCustomer, string strPrice, string strWeight)
        {
            // Typing the number selects the row and loads its fields, so the other fields are set
            // afterwards; set before it, they would be overwritten.
            Ui.Get<TextBox>(frm, "tb_PostNo").Text = strPostNo;
            Ui.Get<ComboBox>(frm, "cmb_Destination").SelectedItem = strDestn;
            Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem = strCustomer;
            // Text rather than SelectedItem, so free values such as "12.345" reach the validation.
            Ui.Get<ComboBox>(frm, "cmb_ActPrice").Text = strPrice;
            Ui.Get<TextBox>(frm, "tb_Weight").Text = strWeight;
            return Ui.Click(frm, "btn_Modify");
        }

        static decimal Cell(DataGridViewRow row, string strColumn)
        {
            return Convert.ToDecimal(row.Cells[strColumn].Value);
        }

        [Fact]
        public void AQueriedWaybillIsChangedAndPriced()
        {
            string strCustomer = Customer("单件百分比", "是");
            string strOther = Customer("单件定额", "否");
            Post("7730000000001", dtDay.AddHours(9), 1.5m, "浙江", strOther);
            Post("7730000000002", dtDay.AddHours(10), 0.8m, "上海", "");
            Post("7730000000009", dtDay.AddDays(1), 1m, "上海", "");
            var frm = QueryDay(dtDay);
            var grid = Grid(frm);
            Assert.NotNull(Row(frm, "7730000000001"));
            Assert.Null(Row(frm, "7730000000009"));
            // Freshly queried rows are marked as not needing a save; a successful modify sets the
            // flag to 1.
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(0, r.Cells["columnNeedSave"].Value));
            Assert.Equal(grid.Rows.Count.ToString(), Ui.Get<Label>(frm, "label_RowNum").Text);
            // The query writes one log entry for this login, its content starting with the queried
            // day.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM TB_OperatingLog WHERE UserID='demo' AND LogInNo=?p0 AND OptForm='发件信息录入' AND OptContent LIKE '查询2024/2/29的发件信息！%'", Cls_Common.nLogSeqNo));

            // 输入单号选中运单，其内容显示到各输入项
            Ui.Get<TextBox>(frm, "tb_PostNo").Text = "7730000000001";
            Assert.True(Row(frm, "7730000000001").Selected);
            Assert.Equal(strOther, Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem);
            Assert.Equal("浙江", Ui.Get<ComboBox>(frm, "cmb_Destination").SelectedItem);
            Assert.Equal("1.50", Ui.Get<TextBox>(frm, "tb_Weight").Text);

            Ui.Get<ComboBox>(frm, "cmb_Type").SelectedItem = "到付";
            Ui.Get<TextBox>(frm, "tb_Remarks").Text = "录入测试备注";
            // The modify raises no message. The row keeps the price and weight as typed ("12",
            // "2.3"), takes the new customer's salesman, and is marked for saving.
            Assert.Empty(Modify(frm, "7730000000001", "江苏", strCustomer, "12", "2.3"));
            var row = Row(frm, "7730000000001");
            Assert.Equal(new object[] { "江苏", strCustomer, "张三", "到付", "12", "2.3", "录入测试备注", 0, 1 },
                new[] { "columnDestination", "columnCustomer", "columnSalesman", "columnPostType", "columnActPrice", "columnCompanyWeight", "columnRemarks", "columnRemainRowsNum", "columnNeedSave" }
                .Select(c => row.Cells[c].Value));
            // 单件百分比 10%：1.2；发票 6%：0.72；江苏 2.3 公斤中转费 3.5+1×1+0.5 = 5；净利润 12-1.2-5-0.72-0.5
            Assert.Equal(new[] { 0m, 1.2m, 0.72m, 5m, 4.58m },
                new[] { "ColumnStandardPrice", "ColumnDividends", "ColumnInvoiceFee", "ColumnTransferFee", "ColumnNetIncome" }.Select(c => Cell(row, c)));
            frm.Dispose();
        }

        /// <summary>
        /// Columns: case, rule, invoice flag, destination, weight, price, transfer-fee switch, then
        /// expected dividends, invoice fee, transfer fee and net. Each net subtracts the 0.5
        /// per-piece cost. Case 3: no dividend, invoice 6% of 10 = 0.6, net 10 − 0.6 − 5.5 − 0.5 =
        /// 3.4. Case 4: price 0 gives 0 − 4.5 − 0.5 = −5. Case 5: switch off, transfer 0, net 10 −
        /// 1 − 0.5 = 8.5.
        /// </summary>
        [Theory]
        [InlineData(1, "单件定额", "否", "江苏", "0.4", "10", 1, 1, 0, 2.5, 6.0)]
        [InlineData(2, "双百分比", "否", "新疆", "1.1", "20", 1, 3, 0, 9, 7.5)]
        [InlineData(3, "底价无提成", "是", "江苏", "2.7", "10", 1, 0, 0.6, 5.5, 3.4)]
        [InlineData(4, "单件百分比", "否", "江苏", "2", "0", 1, 0, 0, 4.5, -5.0)]
        [InlineData(5, "单件定额", "否", "新疆", "2.3", "10", 0, 1, 0, 0, 8.5)]
        public void EachRuleInvoiceAndWeightBandIsPriced(int nCase, string strRule, string strInvoice, string strDestn, string strWeight, string strPrice,
            int nComputeFee, double dDividends, double dInvoice, double dTransfer, double dNet)
        {
            string strCustomer = Customer(strRule, strInvoice);
            // "77300000001" plus the two-digit case gives each case its own waybill.
            string strPostNo = "77300000001" + nCase.ToString("00");
            // Saved a day earlier so these rows stay apart from the other tests' day.
            Post(strPostNo, dtDay.AddDays(-1), 1m, "上海", "");
            try
            {
                Ui.SignIn();
                // Set before the form is shown; the transfer-fee column's visibility is checked
                // against it.
                Cls_Common.nComputeTransferFee = nComputeFee;
                var frm = Ui.Show(() => new Frm_DataInput());
                Assert.Equal(nComputeFee == 1, Grid(frm).Columns["ColumnTransferFee"].Visible);
                Ui.Get<DateTimePicker>(frm, "dateTP_Date").Value = dtDay.AddDays(-1);
                Ui.Click(frm, "btn_Query");
                Assert.Empty(Modify(frm, strPostNo, strDestn, strCustomer, strPrice, strWeight));
                var row = Row(frm, strPostNo);
                Assert.Equal(Convert.ToDecimal(strPrice), Cell(row, "columnActPrice"));
                Assert.Equal(new[] { (decimal)dDividends, (decimal)dInvoice, (decimal)dTransfer, (decimal)dNet },
                    new[] { "ColumnDividends", "ColumnInvoiceFee", "ColumnTransferFee", "ColumnNetIncome" }.Select(c => Cell(row, c)));
                frm.Dispose();
            }
            finally
            {
                // The switch is shared static state, so it is put back for later tests.
                Cls_Common.nComputeTransferFee = 1;
            }
        }

        [Fact]
        public void ABadPriceOrWeightOrNoWaybillGetsItsMessage()
        {
            string strCustomer = Customer("单件定额", "否");
            Post("7730000000011", dtDay.AddHours(8), 1m, "上海", "");
            Post("7730000000012", dtDay.AddHours(8), 1m, "上海", "");
            var frm = QueryDay(dtDay);
            // Modify is refused while no waybill is selected.
            Assert.Equal(new[] { "请先选择运单！" }, Ui.Click(frm, "btn_Modify"));
            // A mouse click fills the number box and selects the row.
            ClickRow(frm, "7730000000011");
            Assert.Equal("7730000000011", Ui.Get<TextBox>(frm, "tb_PostNo").Text);
            Assert.True(Row(frm, "7730000000011").Selected);
            // Three decimals in the price, then a comma in the weight, are each refused with their
            // own message.
            Assert.Equal(new[] { "实收价输入不正确，只能输入数字和小数点“.”！" }, Modify(frm, "7730000000011", "江苏", strCustomer, "12.345", "1"));
            Assert.Equal(new[] { "重量输入不正确，只能输入数字和小数点!" }, Modify(frm, "7730000000011", "江苏", strCustomer, "12", "1,5"));
            ClickRow(frm, "7730000000011");
            // A number that matches no waybill makes the modify refuse; the row keeps its
            // destination and stays unmarked.
            Ui.Get<TextBox>(frm, "tb_PostNo").Text = "77300000000";
            Assert.Equal(new[] { "运单号不符，请先选择运单！" }, Ui.Click(frm, "btn_Modify"));
            var row = Row(frm, "7730000000011");
            Assert.Equal("上海", row.Cells["columnDestination"].Value);
            Assert.Equal(0, row.Cells["columnNeedSave"].Value);
            frm.Dispose();
        }

        [Fact]
        public void DeletingAWaybillRemovesItFromTheGridAndTheDatabase()
        {
            Post("7730000000021", dtDay.AddHours(7), 1m, "上海", "");
            var frm = QueryDay(dtDay);
            int nRows = Grid(frm).Rows.Count;
            // 输入表中没有的单号时，取消已选的运单（包括第一行）
            ClickRow(frm, Grid(frm).Rows[0].Cells["columnPostNo"].Value.ToString());
            Ui.Get<TextBox>(frm, "tb_PostNo").Text = "7730000000099";
            Assert.Equal(new[] { "请选择要删除的面单！" }, Ui.Click(frm, "btn_Delete"));
            ClickRow(frm, "7730000000021");
            // Answering No leaves the grid as it was.
            Assert.Equal(new[] { "确定要删除：7730000000021 吗？" }, Ui.Click(frm, "btn_Delete", "No"));
            Assert.Equal(nRows, Grid(frm).Rows.Count);
            // Yes removes the waybill from the grid and from tb_postitem.
            Assert.Equal(new[] { "确定要删除：7730000000021 吗？", "删除成功！" }, Ui.Click(frm, "btn_Delete", "Yes"));
            Assert.Null(Row(frm, "7730000000021"));
            Assert.Equal(nRows - 1, Grid(frm).Rows.Count);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo' AND PostNo='7730000000021'"));
            // 删除后需重新选择运单
            Assert.Equal(new[] { "请先选择运单！" }, Ui.Click(frm, "btn_Modify"));
            frm.Dispose();
        }

        [Fact]
        public void ClickingAnImportedRowLoadsAndModifiesThatRow()
        {
            // Uses freshly imported, unsaved rows. Clicking 03 and then 02 shows the second click
            // loads its own row despite the selection lag described at ClickRow. The modify
            // changes only 02's weight.
            var frm = AutoComputeTests.ImportSheet("4660000000");
            ClickRow(frm, "466000000003");
            Assert.Equal("466000000003", Ui.Get<TextBox>(frm, "tb_PostNo").Text);
            ClickRow(frm, "466000000002");
            Assert.Equal("466000000002", Ui.Get<TextBox>(frm, "tb_PostNo").Text);
            Assert.Equal("0.30", Ui.Get<TextBox>(frm, "tb_Weight").Text);
            Assert.Equal("北京", Ui.Get<ComboBox>(frm, "cmb_Destination").SelectedItem);
            Ui.Get<TextBox>(frm, "tb_Weight").Text = "0.5";
            Assert.Empty(Ui.Click(frm, "btn_Modify"));
            Assert.Equal(0.5m, Cell(Row(frm, "466000000002"), "columnCompanyWeight"));
            Assert.Equal(1.1m, Cell(Row(frm, "466000000003"), "columnCompanyWeight"));
            frm.Dispose();
        }
    }
}
