/*
 * Seeds step price tables straight into tb_steppricetable, then drives Frm_StepPriceTable through
 * its private controls. The tests check how bands are merged for display, built destination by
 * destination, checked, saved and deleted. Each test uses its own table name, so tests do not see
 * each other's rows. The helpers share one flow: seed rows, sign in and query a table, move
 * destinations between the two list boxes, fill the band inputs and click, then read back the
 * first eight cells of each save-grid row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 自定义价格表
    public class StepPriceTableTests
    {
        // 以 Db.Exec 写入一个阶梯价格表：江苏两段、浙江一段
        static void InsertTable(string strName)
        {
            // The table is deleted first, so bands left by an earlier run and not overwritten by
            // the three REPLACEs below cannot survive.
            Db.Exec("DELETE FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName=?p0", strName);
            Band(strName, 7, "江苏", 21, "定价", 0, 1, 0, 5);
            Band(strName, 7, "江苏", 22, "递增", 1, 9999.99m, 1, 2);
            Band(strName, 8, "浙江", 21, "特殊", 0, 9999.99m, 0.5m, 1.5m);
        }

        /// <summary>
        /// The arguments bind to ?p0…?p8 in order. StartDate is always the same fixed time, which
        /// the copy-and-save test reads back.
        /// </summary>
        static void Band(string strName, int nSeqNo, string strDestn, int nWeightNo, string strType, decimal dFrom, decimal dTo, decimal dStep, decimal dFee)
        {
            Db.Exec("REPLACE INTO tb_steppricetable(UserID,PriceTableName,SeqNo,Destination,WeightNo,PriceType,WeightFrom,WeightTo,StepWeight,PriceFee,StartDate) " +
                "VALUES('demo',?p0,?p1,?p2,?p3,?p4,?p5,?p6,?p7,?p8,'2026-01-05 08:00:00')", strName, nSeqNo, strDestn, nWeightNo, strType, dFrom, dTo, dStep, dFee);
        }

        // 登录，显示画面并查询 strName
        static Frm_StepPriceTable ShowTable(string strName)
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_StepPriceTable());
            var cmb = Ui.Get<ComboBox>(frm, "cmb_PriceTbale");
            // This fails clearly when the table is missing from the combo, before First would
            // throw.
            Assert.Contains(strName, cmb.Items.Cast<object>().Select(o => o.ToString()));
            cmb.SelectedItem = cmb.Items.Cast<object>().First(o => o.ToString() == strName);
            // Querying must not raise a message box.
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            return frm;
        }

        static string[] Items(Frm_StepPriceTable frm, string strList)
        {
            return Ui.Get<ListBox>(frm, strList).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        static void Pick(Frm_StepPriceTable frm, string strList, string strDestn, string strButton)
        {
            var lst = Ui.Get<ListBox>(frm, strList);
            // First throws if the destination is not in the list.
            lst.SelectedItem = lst.Items.Cast<object>().First(o => o.ToString() == strDestn);
            // Any message box raised here is answered OK, and its text is dropped.
            Ui.Click(frm, strButton);
        }

        static List<string> AddBand(Frm_StepPriceTable frm, string strType, string strFrom, string strTo, string strFee)
        {
            // The compute type is picked by its text, so this works only while the combo's items
            // are those strings.
            Ui.Get<ComboBox>(frm, "cmb_ComputeType").SelectedItem = strType;
            Ui.Get<TextBox>(frm, "tb_WeightFrom").Text = strFrom;
            Ui.Get<TextBox>(frm, "tb_WeightTo").Text = strTo;
            Ui.Get<TextBox>(frm, "tb_PriceFee").Text = strFee;
            // Returns the texts of the message boxes raised by adding the band; an empty list
            // means the band was accepted.
            return Ui.Click(frm, "btn_AddRule");
        }

        static string[] SaveRows(Frm_StepPriceTable frm)
        {
            // Each row becomes "SeqNo,Destination,WeightNo,Type,From,To,Step,Fee", for example
            // "7,江苏,21,定价,0.00,1,0.00,5".
            return Ui.Get<DataGridView>(frm, "dataGV_StepPriceTableSave").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Take(8).Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        [Fact]
        public void ShowingATableMergesItsBandsPerDestination()
        {
            InsertTable("阶梯测试查询");
            Band("阶梯测试单段", 9, "上海", 21, "定价", 0, 9999.99m, 0, 8);
            // This row belongs to another user, so its table must not appear in demo's combo.
            Db.Exec("REPLACE INTO tb_steppricetable(UserID,PriceTableName,Destination,WeightNo) VALUES('阶梯测试他人','阶梯测试他人表','江苏',21)");
            var frm = ShowTable("阶梯测试查询");
            Assert.DoesNotContain("阶梯测试他人表", Ui.Get<ComboBox>(frm, "cmb_PriceTbale").Items.Cast<object>());
            var view = Ui.Get<DataGridView>(frm, "dataGV_StepPriceTableView");
            // The three stored bands merge into two view rows, one per destination. The two 江苏
            // bands are joined into one rule text, with a line break after each band.
            Assert.Equal(2, view.Rows.Count);
            Assert.Equal("江苏", view["columnViewDestn", 0].Value);
            Assert.Equal("0 到 1公斤，超出 0公斤 的重量为固定价格5元；\n超出 1 公斤，超出重量按2元/1公斤 计算；\n", view["columnViewPriceRule", 0].Value);
            Assert.Equal("浙江", view["columnViewDestn", 1].Value);
            Assert.Equal("（特殊计价）超出 0 公斤，全部重量按 1.50元/0.50公斤 计算；\n", view["columnViewPriceRule", 1].Value);
            // The save grid still holds all three raw bands.
            Assert.Equal(3, SaveRows(frm).Length);
            Assert.True(Ui.Get<Button>(frm, "btn_New").Enabled && Ui.Get<Button>(frm, "btn_Delete").Enabled);
            frm.Dispose();

            // 只有一行的价格表
            frm = ShowTable("阶梯测试单段");
            view = Ui.Get<DataGridView>(frm, "dataGV_StepPriceTableView");
            Assert.Equal(1, view.Rows.Count);
            // A table with a single band is worded differently from a multi-band table.
            Assert.Equal("超出 0公斤，超出重量为固定价格：8元；\n", view["columnViewPriceRule", 0].Value);
            frm.Dispose();
        }

        [Fact]
        public void ANewTableFromNothingIsBuiltDestinationByDestination()
        {
            InsertTable("阶梯测试底表");
            var frm = ShowTable("阶梯测试底表");
            var tbName = Ui.Get<TextBox>(frm, "tb_NewPriceTableName");
            // With an empty name, only the error box appears, so the spare "Yes" answer is never
            // used.
            Assert.Equal("请输入价格表名称！", Ui.Click(frm, "btn_New", "Yes").Last());
            tbName.Text = "阶梯测试底表";
            Assert.Equal("该价格表名称已经存在，请重新输入名称！", Ui.Click(frm, "btn_New", "Yes").Last());
            tbName.Text = "阶梯测试新表";
            // "No" to the second question builds the table from nothing, which leaves the save
            // grid empty.
            Assert.Equal(new[] { "确定要新增价格表么？", "通过修改目前价格来建立新价格表？" }, Ui.Click(frm, "btn_New", "Yes", "No"));
            Assert.Empty(SaveRows(frm));
            var all = Items(frm, "lstBox_All");
            Assert.Equal(new[] { "辽宁", "吉林", "黑龙江" }, all.Take(3));
            Assert.Contains("江苏", all);

            // 选入江苏、浙江，再退回浙江
            Pick(frm, "lstBox_All", "江苏", "btn_Selected");
            Pick(frm, "lstBox_All", "浙江", "btn_Selected");
            // The destination taken back is appended to the end of the all-destinations list.
            Pick(frm, "lstBox_Selected", "浙江", "btn_UnSelected");
            Assert.Equal(new[] { "江苏" }, Items(frm, "lstBox_Selected"));
            Assert.DoesNotContain("江苏", Items(frm, "lstBox_All"));
            Assert.Equal("浙江", Items(frm, "lstBox_All").Last());

            Assert.Empty(AddBand(frm, "定价", "0.00", "1", "5"));
            // After a band is added, From moves on to that band's To (1), and To resets to
            // 9999.99.
            Assert.Equal("1", Ui.Get<TextBox>(frm, "tb_WeightFrom").Text);
            Assert.Equal("9999.99", Ui.Get<TextBox>(frm, "tb_WeightTo").Text);
            Assert.Empty(AddBand(frm, "递增", "1", "9999.99", "2.5"));
            // The form numbers the bands itself: SeqNo 7, then WeightNo 21 and 22 for the two
            // bands. AddBand never touches the step weight, yet the row shows 1.00 for the 递增 band
            // and 0.00 for the 定价 band.
            Assert.Equal(new[] { "7,江苏,21,定价,0.00,1,0.00,5", "7,江苏,22,递增,1,9999.99,1.00,2.5" }, SaveRows(frm));

            // Completing a destination empties the selected list, so the next band has no
            // destination and is refused.
            Assert.Equal(new[] { "目的地 江苏 的计价规则添加完成！" }, Ui.Click(frm, "btn_Complete"));
            Assert.Empty(Items(frm, "lstBox_Selected"));
            Assert.Equal(new[] { "请选择目的地！" }, AddBand(frm, "定价", "0", "1", "5"));

            // 重新制定江苏的计价规则
            var grid = Ui.Get<DataGridView>(frm, "dataGV_StepPriceTableSave");
            grid.ClearSelection();
            // Selecting either band of 江苏 is enough to choose that destination for modifying.
            grid.Rows[1].Selected = true;
            // Modifying drops all of that destination's bands, returns it to the end of the
            // all-destinations list and resets From to 0.00.
            Assert.Equal(new[] { "确定要重新制定 江苏 的计价规则么？", "修改成功！您可以重新添加目的地 江苏 的计价规则！" }, Ui.Click(frm, "btn_Modify", "OK", "OK"));
            Assert.Empty(SaveRows(frm));
            Assert.Equal("江苏", Items(frm, "lstBox_All").Last());
            Assert.Equal("0.00", Ui.Get<TextBox>(frm, "tb_WeightFrom").Text);
            // With the save grid empty, no row is selected, so modify asks for a destination.
            Assert.Equal(new[] { "请选择要修改的目的地！" }, Ui.Click(frm, "btn_Modify"));
            frm.Dispose();
        }

        [Fact]
        public void ANewTableFromTheShownOneIsSavedWithItsBands()
        {
            InsertTable("阶梯测试母表");
            var frm = ShowTable("阶梯测试母表");
            Ui.Get<TextBox>(frm, "tb_NewPriceTableName").Text = "阶梯测试子表";
            // Two "Yes" answers build the new table from the shown one, so its three bands are
            // copied over.
            Ui.Click(frm, "btn_New", "Yes", "Yes");
            var all = Items(frm, "lstBox_All");
            // Destinations the copied bands already cover are taken out of the list of choices.
            Assert.DoesNotContain("江苏", all);
            Assert.DoesNotContain("浙江", all);
            Assert.Contains("上海", all);
            Assert.Equal(3, SaveRows(frm).Length);
            Assert.Empty(Ui.Get<DataGridView>(frm, "dataGV_StepPriceTableView").Rows);
            Pick(frm, "lstBox_All", "上海", "btn_Selected");
            Assert.Empty(AddBand(frm, "特殊", "0", "9999.99", "3"));
            // 上海 is appended with SeqNo 9 and WeightNo 21.
            Assert.Equal("9,上海,21,特殊,0,9999.99,1.00,3", SaveRows(frm).Last());
            Assert.True(Ui.Get<Button>(frm, "btn_Save").Enabled);
            // While a new table is being built, it can be saved but not deleted.
            Assert.False(Ui.Get<Button>(frm, "btn_Delete").Enabled);
            // 母表的行带着读出的 StartDate（MySqlDateTime）一同保存
            Ui.Click(frm, "btn_Complete");
            // Saving asks one question and then confirms.
            Assert.Equal(new[] { "确定要保存价格表么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "Yes"));
            var saved = Db.Table("SELECT Destination,WeightNo,PriceFee,StartDate FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName='阶梯测试子表' ORDER BY SeqNo,WeightNo");
            // Read back in SeqNo and WeightNo order: the copied bands come first and the added 上海
            // band last, with fees stored to two decimals.
            Assert.Equal(new[] { "江苏,21,5.00", "江苏,22,2.00", "浙江,21,1.50", "上海,21,3.00" },
                saved.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "," + r[1] + "," + r[2]));
            Assert.Equal(new DateTime(2026, 1, 5, 8, 0, 0), ((MySql.Data.Types.MySqlDateTime)saved.Rows[0]["StartDate"]).GetDateTime());
            frm.Dispose();
        }

        /// <summary>
        /// Each case breaks exactly one field, leaving the others valid: "1a" is not a number,
        /// 10000 is past 9999.99, 0.123 and 5.123 have three decimals.
        /// </summary>
        [Theory]
        [InlineData("1a", "9999.99", "1.00", "5", "请重新输入起始重量！")]
        [InlineData("0", "10000", "1.00", "5", "请重新输入截止重量！")]
        [InlineData("0", "9999.99", "0.123", "5", "请重新输入递增重量！")]
        [InlineData("0", "9999.99", "1.00", "5.123", "您输入的价格格式不正确，请重新输入！")]
        public void ABadWeightOrPriceGetsItsMessage(string strFrom, string strTo, string strStep, string strFee, string strMessage)
        {
            InsertTable("阶梯测试校验");
            var frm = ShowTable("阶梯测试校验");
            Ui.Get<TextBox>(frm, "tb_NewPriceTableName").Text = "阶梯测试校验新";
            // "No" starts from nothing, so any row in the save grid would come from this click.
            Ui.Click(frm, "btn_New", "Yes", "No");
            Pick(frm, "lstBox_All", "江苏", "btn_Selected");
            // The 递增 type is chosen so that the step weight is checked too.
            Ui.Get<ComboBox>(frm, "cmb_ComputeType").SelectedItem = "递增";
            Ui.Get<TextBox>(frm, "tb_StepWeight").Text = strStep;
            Ui.Get<TextBox>(frm, "tb_WeightFrom").Text = strFrom;
            Ui.Get<TextBox>(frm, "tb_WeightTo").Text = strTo;
            Ui.Get<TextBox>(frm, "tb_PriceFee").Text = strFee;
            var texts = Ui.Click(frm, "btn_AddRule");
            Assert.Single(texts);
            // Only the end of the text is checked, because the message may carry a prefix.
            Assert.EndsWith(strMessage, texts[0]);
            Assert.Empty(SaveRows(frm));
            frm.Dispose();
        }

        [Fact]
        public void ATableInUseIsNotDeleted()
        {
            InsertTable("阶梯测试删除");
            // A customer row names the table, which makes the table in use.
            Db.Exec("REPLACE INTO tb_customertable(UserID,CustomerName,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) " +
                "VALUES('demo','阶梯测试客户','阶梯测试删除','单件定额','1','张三','否')");
            var frm = ShowTable("阶梯测试删除");
            var texts = Ui.Click(frm, "btn_Delete", "Yes");
            // The refusal counts the customers using the table and lists each of them on its own
            // line.
            Assert.Equal(new[] { "确定要删除价格表 阶梯测试删除 么？", " 以下 1 个用户正在使用价格表 阶梯测试删除 ，无法删除！\n   阶梯测试客户" }, texts);
            // COUNT(*) comes back as a long, hence 3L; none of the three bands was deleted.
            Assert.Equal(3L, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName='阶梯测试删除'"));
            frm.Dispose();

            Db.Exec("DELETE FROM tb_customertable WHERE UserID='demo' AND CustomerName='阶梯测试客户'");
            frm = ShowTable("阶梯测试删除");
            // Answering "No" leaves the table in place.
            Assert.Equal(new[] { "确定要删除价格表 阶梯测试删除 么？" }, Ui.Click(frm, "btn_Delete", "No"));
            Assert.Equal(new[] { "确定要删除价格表 阶梯测试删除 么？", "删除成功！" }, Ui.Click(frm, "btn_Delete", "Yes"));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_steppricetable WHERE UserID='demo' AND PriceTableName='阶梯测试删除'"));
            // After deleting, the combo is refilled without the table.
            Assert.DoesNotContain("阶梯测试删除", Ui.Get<ComboBox>(frm, "cmb_PriceTbale").Items.Cast<object>().Select(o => o.ToString()));
            frm.Dispose();
        }
    }
}
