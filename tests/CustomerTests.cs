/*
 * Drives Frm_Customer the way a user would: fills text and combo boxes and clicks buttons through
 * Ui.Click, supplying a reply for confirmation boxes. Each test checks the message texts and the
 * tb_customertable rows. ClickRow stands in for a mouse click on a grid row; that click loads the
 * row into the input boxes and picks it as the target of Modify and Delete. Modify and Delete
 * follow the picked row even after the name box is edited, and they refuse when no row has been
 * picked.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 客户 (Frm_Customer)
    public class CustomerTests
    {
        static Frm_Customer Open()
        {
            Ui.SignIn();
            return Ui.Show(() => new Frm_Customer());
        }

        static DataGridView Grid(Frm_Customer frm) => Ui.Get<DataGridView>(frm, "dataGV_Customer");

        /// <summary>
        /// Convert.ToInt32 accepts the long that COUNT(*) returns.
        /// </summary>
        static int Count(string strName) =>
            Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tb_customertable WHERE UserID='demo' AND CustomerName=?p0", strName));

        // 如用户般单击表格中的一行
        static void ClickRow(DataGridView grid, int nRow)
        {
            // CurrentCell and Selected are set before the event so whichever one the handler reads
            // points at nRow; OnCellClick is protected, hence reflection.
            grid.CurrentCell = grid.Rows[nRow].Cells[0];
            grid.Rows[nRow].Selected = true;
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, nRow) });
        }

        [Fact]
        public void AddListChangeAndDeleteACustomer()
        {
            var frm = Open();
            var tbName = Ui.Get<TextBox>(frm, "tb_CustomerName");
            tbName.Text = "客户甲i3a";
            // The price table, edition and invoice flag are not set here; the stored row shows the
            // form's defaults.
            Ui.Get<ComboBox>(frm, "cmb_DividendsName").SelectedItem = "单件百分比";
            Ui.Get<ComboBox>(frm, "cmb_Salesman").SelectedItem = "张三";
            Ui.Get<TextBox>(frm, "tb_ZhiKeNameYTO").Text = "表格甲i3a";
            Assert.Equal(new[] { "新增成功！" }, Ui.Click(frm, "btn_New"));
            var row = Db.Table("SELECT * FROM tb_customertable WHERE UserID='demo' AND CustomerName='客户甲i3a'").Rows[0];
            Assert.Equal("标准价格表", row["PriceTableName"]);
            Assert.Equal("单件百分比", row["DividendsRulesName"]);
            Assert.Equal("1", row["DividendsRulesEdition"]);
            Assert.Equal("张三", row["SalesmanName"]);
            Assert.Equal("否", row["InvoiceNeed"]);
            Assert.Equal("表格甲i3a", row["ZhiKeNameYTO"]);

            // 新增后列出全部客户
            var grid = Grid(frm);
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["客户名称"].Value == "客户甲i3a");
            // The grid also shows the column holding the customer's name as used in sheets.
            Assert.True(grid.Columns["表格中客户名称"].Visible);

            // 按名称查询
            tbName.Text = "客户甲i3a";
            // Querying with a name in the box lists only that customer and raises no message.
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            Assert.Equal(1, grid.Rows.Count);

            // 单击行后修改
            tbName.Text = "";
            ClickRow(grid, 0);
            Assert.Equal("客户甲i3a", tbName.Text);
            Assert.Equal("单件百分比", Ui.Get<ComboBox>(frm, "cmb_DividendsName").SelectedItem);
            Assert.Equal("表格甲i3a", Ui.Get<TextBox>(frm, "tb_ZhiKeNameYTO").Text);
            Ui.Get<ComboBox>(frm, "cmb_DividendsName").SelectedItem = "双百分比";
            Ui.Get<ComboBox>(frm, "cmb_NeedInvoice").SelectedItem = "是";
            Assert.Equal(new[] { "确定要修改客户：客户甲i3a 的信息吗？", "修改成功！" }, Ui.Click(frm, "btn_Modify", "Yes"));
            row = Db.Table("SELECT * FROM tb_customertable WHERE UserID='demo' AND CustomerName='客户甲i3a'").Rows[0];
            Assert.Equal("双百分比", row["DividendsRulesName"]);
            Assert.Equal("是", row["InvoiceNeed"]);

            // 单击行后删除
            int nRow = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["客户名称"].Value == "客户甲i3a").Index;
            ClickRow(grid, nRow);
            Assert.Equal(new[] { "确定要删除客户：客户甲i3a 的信息吗？", "删除成功！" }, Ui.Click(frm, "btn_Delete", "Yes"));
            Assert.Equal(0, Count("客户甲i3a"));
            frm.Dispose();
        }

        [Fact]
        public void ModifyAndDeleteActOnThePickedRowNotOnTheNameBox()
        {
            string strSql = "INSERT INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) "
                + "VALUES('demo',?p0,91,'标准价格表','单件定额','1','张三','否')";
            Db.Exec(strSql, "客户丙i14");
            Db.Exec(strSql, "客户丁i14");
            try
            {
                var frm = Open();
                var tbName = Ui.Get<TextBox>(frm, "tb_CustomerName");
                var grid = Grid(frm);
                // A Func, so the index is recomputed after each reload instead of reusing a stale
                // one.
                Func<int> rowOfPicked = () => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["客户名称"].Value == "客户丙i14").Index;
                Assert.Empty(Ui.Click(frm, "btn_Query"));
                ClickRow(grid, rowOfPicked());
                // The name box now holds the other customer, yet the confirmation names the
                // clicked one and only that row changes.
                tbName.Text = "客户丁i14";
                Ui.Get<ComboBox>(frm, "cmb_NeedInvoice").SelectedItem = "是";
                Assert.Equal(new[] { "确定要修改客户：客户丙i14 的信息吗？", "修改成功！" }, Ui.Click(frm, "btn_Modify", "Yes"));
                Assert.Equal("是", Db.Scalar("SELECT InvoiceNeed FROM tb_customertable WHERE UserID='demo' AND CustomerName='客户丙i14'"));
                Assert.Equal("否", Db.Scalar("SELECT InvoiceNeed FROM tb_customertable WHERE UserID='demo' AND CustomerName='客户丁i14'"));

                ClickRow(grid, rowOfPicked());
                // Same check for delete: the clicked customer goes, the one typed in the name box
                // stays.
                tbName.Text = "客户丁i14";
                Assert.Equal(new[] { "确定要删除客户：客户丙i14 的信息吗？", "删除成功！" }, Ui.Click(frm, "btn_Delete", "Yes"));
                Assert.Equal(0, Count("客户丙i14"));
                Assert.Equal(1, Count("客户丁i14"));
                frm.Dispose();
            }
            finally
            {
                // Removes both customers even if an assertion fails.
                Db.Exec("DELETE FROM tb_customertable WHERE UserID='demo' AND CustomerName IN ('客户丙i14','客户丁i14')");
            }
        }

        [Fact]
        public void EmptyOrExistingNameIsRefused()
        {
            Db.Exec("INSERT INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName,InvoiceNeed) "
                + "VALUES('demo','客户乙i3a',90,'标准价格表','单件定额','1','张三','否')");
            var frm = Open();
            // A name of spaces only is treated as empty.
            Ui.Get<TextBox>(frm, "tb_CustomerName").Text = "  ";
            Assert.Equal(new[] { "请输入客户名称！" }, Ui.Click(frm, "btn_New"));
            Ui.Get<TextBox>(frm, "tb_CustomerName").Text = "客户乙i3a";
            // The duplicate is refused and the existing row is untouched.
            Assert.Equal(new[] { "已经存在该客户名称，请重新输入！" }, Ui.Click(frm, "btn_New"));
            Assert.Equal(1, Count("客户乙i3a"));
            // 未单击任何行时不能修改或删除
            Assert.Equal(new[] { "请选择要修改的客户！" }, Ui.Click(frm, "btn_Modify"));
            Assert.Equal(new[] { "请选择要删除的客户！" }, Ui.Click(frm, "btn_Delete"));
            Assert.Equal(1, Count("客户乙i3a"));
            frm.Dispose();
        }

        [Fact]
        public void ChoosingARuleListsItsEditions()
        {
            // A custom rule with two editions, so the edition list must follow the chosen rule.
            Db.Exec("INSERT IGNORE INTO tb_dividendsrulestable(UserID,DividendsRulesName,DividendsRulesEdition,Para1) "
                + "VALUES('demo','规则i3a','v1',1),('demo','规则i3a','v2',2)");
            var frm = Open();
            var cmbEdition = Ui.Get<ComboBox>(frm, "cmb_DividendsEdition");
            // Choosing the rule raises no message, lists its editions and selects one; OrderBy
            // makes the check independent of load order.
            var texts = Ui.Answer(() => Ui.Get<ComboBox>(frm, "cmb_DividendsName").SelectedItem = "规则i3a");
            Assert.Empty(texts);
            Assert.Equal(new[] { "v1", "v2" }, cmbEdition.Items.Cast<object>().Select(o => o.ToString()).OrderBy(s => s));
            Assert.NotNull(cmbEdition.SelectedItem);
            // Switching to a built-in rule replaces the list with its single edition "1".
            Ui.Answer(() => Ui.Get<ComboBox>(frm, "cmb_DividendsName").SelectedItem = "单件定额");
            Assert.Equal(new[] { "1" }, cmbEdition.Items.Cast<object>().Select(o => o.ToString()));
            frm.Dispose();
        }
    }
}
