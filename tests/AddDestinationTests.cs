/*
 * Drives the add-destination window. Adding a name fills one price-table row for each price-table
 * name and one transfer-fee row for each transfer-fee name. Cell edits are committed as a user
 * would commit them, and saving writes the rows under a new sequence number. The second tab lists
 * the custom destinations and deletes one from the transfer-fee, price and step-price tables. Each
 * test removes its own rows in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 新增目的地 (Frm_AddDestination)
    public class AddDestinationTests
    {
        /// <summary>
        /// Counts the demo user's rows for one destination in the named table; the table name is
        /// concatenated into the SQL and the destination is bound as a parameter.
        /// </summary>
        static int Count(string strTable, string strDestn) =>
            Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM " + strTable + " WHERE UserID='demo' AND Destination=?p0", strDestn));

        // 如用户般编辑单元格：开始编辑、输入、结束编辑
        static List<string> Edit(DataGridView grid, int nRow, string strCol, string strText)
        {
            // EndEdit commits the value, so any validation message appears during this call and is
            // returned.
            return Ui.Answer(() =>
            {
                grid.CurrentCell = grid.Rows[nRow].Cells[strCol];
                grid.BeginEdit(true);
                grid.EditingControl.Text = strText;
                grid.EndEdit();
            });
        }

        [Fact]
        public void AddEditSaveShowAndDeleteADestination()
        {
            const string strDestn = "新目的地i3a";
            // 第二张价格表，新目的地也要加到其中
            Db.Exec("INSERT INTO tb_pricetable(UserID,PriceTableName,SeqNo,Destination) VALUES('demo','价格表i3a',4,'北京')");
            try
            {
                Ui.SignIn();
                // The saved rows are expected to use one more than the highest transfer-fee SeqNo,
                // in both tables.
                int nSeqNo = Convert.ToInt32(Db.Scalar("SELECT MAX(SeqNo) FROM tb_transferfeetable WHERE UserID='demo'")) + 1;
                int nPriceTables = Convert.ToInt32(Db.Scalar("SELECT COUNT(DISTINCT PriceTableName) FROM tb_pricetable WHERE UserID='demo'"));
                int nFeeTables = Convert.ToInt32(Db.Scalar("SELECT COUNT(DISTINCT TransferFeeName) FROM tb_transferfeetable WHERE UserID='demo'"));
                var frm = Ui.Show(() => new Frm_AddDestination());
                Ui.Get<TextBox>(frm, "tb_NewDestination").Text = strDestn;
                Assert.Empty(Ui.Click(frm, "btn_Add"));
                var gridPrice = Ui.Get<DataGridView>(frm, "dataGV_PriceTable");
                var gridFee = Ui.Get<DataGridView>(frm, "dataGV_TransferFee");
                Assert.Equal(nPriceTables, gridPrice.Rows.Count);
                Assert.Equal(nFeeTables, gridFee.Rows.Count);
                Assert.True(Ui.Get<Button>(frm, "btn_Save").Enabled);

                // 全角数字转为半角；错误的价格变为 0 并提示
                Assert.Empty(Edit(gridPrice, 0, "半首重", "１２.５"));
                Assert.Equal("12.5", gridPrice.Rows[0].Cells["半首重"].Value);
                // A price that is not a number is replaced by 0 and reported once.
                Assert.Equal(new[] { "您输入的价格格式不正确，请重新输入！" }, Edit(gridPrice, 0, "整首重", "abc"));
                Assert.Equal("0", gridPrice.Rows[0].Cells["整首重"].Value);
                Assert.Empty(Edit(gridFee, 0, "首重附加重量", "０.３"));
                // After this rejected weight the standard stays at 1, as the saved transfer-fee
                // row shows below.
                Assert.Equal(new[] { "您输入的重量格式不正确，请重新输入！" }, Edit(gridFee, 0, "首重标准", "x"));
                Assert.Empty(Edit(gridFee, 0, "整续重", "７"));
                string strPriceTable = (string)gridPrice.Rows[0].Cells["价格表名称"].Value;

                Assert.Equal(new[] { "确定要保存目的地 " + strDestn + " 么？", "保存成功，重新登录后生效！" }, Ui.Click(frm, "btn_Save", "Yes"));
                Assert.Equal(nPriceTables, Count("tb_pricetable", strDestn));
                Assert.Equal(nFeeTables, Count("tb_transferfeetable", strDestn));
                // Counts, across both tables, the rows whose SeqNo differs from the expected one;
                // 0 means every new row shares it.
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tb_pricetable WHERE UserID='demo' AND Destination=?p0 AND SeqNo<>?p1", strDestn, nSeqNo))
                    + Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM tb_transferfeetable WHERE UserID='demo' AND Destination=?p0 AND SeqNo<>?p1", strDestn, nSeqNo)));
                var price = Db.Table("SELECT * FROM tb_pricetable WHERE UserID='demo' AND Destination=?p0 AND PriceTableName=?p1", strDestn, strPriceTable).Rows[0];
                Assert.Equal(12.5m, price["FirstHalfWeight"]);
                Assert.Equal(0m, price["FirstWholeWeight"]);
                var fee = Db.Table("SELECT * FROM tb_transferfeetable WHERE UserID='demo' AND Destination=?p0 ORDER BY TransferFeeName", strDestn).Rows;
                // Only the first grid row was edited, so one saved transfer-fee row carries these
                // values.
                Assert.Contains(fee.Cast<System.Data.DataRow>(), r => (decimal)r["FreeWeight"] == 0.3m && (decimal)r["WholeWeight"] == 7m && (decimal)r["FirstWeightStandard"] == 1m);

                // 删除画面：显示自定义目的地并从中转费表、价格表、阶梯价格表中删除
                Db.Exec("INSERT INTO tb_steppricetable(UserID,PriceTableName,SeqNo,Destination,WeightNo) VALUES('demo','阶梯i3a',?p0,?p1,21)", nSeqNo, strDestn);
                Ui.Get<TabControl>(frm, "tabControl1").SelectedIndex = 1;
                var cmb = Ui.Get<ComboBox>(frm, "cmb_Destination");
                Assert.Contains(strDestn, cmb.Items.Cast<object>().Select(o => o.ToString()));
                // The delete tab offers custom destinations only, so an existing destination such
                // as 北京 is absent.
                Assert.DoesNotContain("北京", cmb.Items.Cast<object>().Select(o => o.ToString()));
                cmb.SelectedItem = strDestn;
                Assert.Empty(Ui.Click(frm, "btn_Query"));
                Assert.Equal(nPriceTables, gridPrice.Rows.Count);
                Assert.Equal(nFeeTables, gridFee.Rows.Count);
                Assert.Equal(strDestn, gridFee.Rows[0].Cells["目的地"].Value);
                Assert.Equal(new[] { "确定要删除自定义目的地 " + strDestn + " 么？", "成功删除中转费表和价格表中的目的地 " + strDestn + " ！" },
                    Ui.Click(frm, "btn_Delete", "Yes"));
                // No rows remain in any of the three tables, and the destination also leaves the
                // combo box.
                Assert.Equal(0, Count("tb_transferfeetable", strDestn) + Count("tb_pricetable", strDestn) + Count("tb_steppricetable", strDestn));
                Assert.DoesNotContain(strDestn, cmb.Items.Cast<object>().Select(o => o.ToString()));
                frm.Dispose();
            }
            finally
            {
                // Also drops the extra price table inserted at the start, however far the test
                // got.
                Db.Exec("DELETE FROM tb_pricetable WHERE UserID='demo' AND (PriceTableName='价格表i3a' OR Destination=?p0)", strDestn);
                Db.Exec("DELETE FROM tb_transferfeetable WHERE UserID='demo' AND Destination=?p0", strDestn);
                Db.Exec("DELETE FROM tb_steppricetable WHERE UserID='demo' AND Destination=?p0", strDestn);
            }
        }

        [Fact]
        public void AFailedSaveKeepsNoRowAndSaveNeedsTheAddedRows()
        {
            const string strDestn = "新目的地i14";
            try
            {
                Ui.SignIn();
                var frm = Ui.Show(() => new Frm_AddDestination());
                Ui.Get<TextBox>(frm, "tb_NewDestination").Text = strDestn;
                Assert.Empty(Ui.Click(frm, "btn_Add"));
                // 中转费的价格超出 DECIMAL(12,2)：价格表各行已插入后，中转费表的插入被拒绝
                var gridFee = Ui.Get<DataGridView>(frm, "dataGV_TransferFee");
                // 99999999999 has 11 integer digits, more than the 10 that DECIMAL(12,2) holds, so
                // the insert of the transfer-fee row is rejected.
                Assert.Empty(Edit(gridFee, gridFee.Rows.Count - 1, "整续重", "99999999999"));
                var texts = Ui.Click(frm, "btn_Save", "Yes");
                // There are two messages: the confirmation, then the database error text.
                Assert.Equal(2, texts.Count);
                Assert.StartsWith("忽略警告：19002S", texts[1]);
                // The price rows written before the failure are gone as well, so a failed save
                // leaves no row for the destination.
                Assert.Equal(0, Count("tb_pricetable", strDestn) + Count("tb_transferfeetable", strDestn));

                // 可以重新新增；换页后或再次新增被拒绝后（表格已清空）不能保存
                Assert.Empty(Ui.Click(frm, "btn_Add"));
                Assert.True(Ui.Get<Button>(frm, "btn_Save").Enabled);
                // Leaving the first tab disables Save.
                Ui.Get<TabControl>(frm, "tabControl1").SelectedIndex = 1;
                Assert.False(Ui.Get<Button>(frm, "btn_Save").Enabled);
                Ui.Get<TabControl>(frm, "tabControl1").SelectedIndex = 0;
                // The same unsaved name can be added again; the refusal that follows clears the
                // grids and disables Save.
                Assert.Empty(Ui.Click(frm, "btn_Add"));
                Ui.Get<TextBox>(frm, "tb_NewDestination").Text = "北京";
                Assert.Equal(new[] { "中转费表中已存在该目的地，请重新输入！" }, Ui.Click(frm, "btn_Add"));
                Assert.False(Ui.Get<Button>(frm, "btn_Save").Enabled);
                frm.Dispose();
            }
            finally
            {
                Db.Exec("DELETE FROM tb_pricetable WHERE UserID='demo' AND Destination=?p0", strDestn);
                Db.Exec("DELETE FROM tb_transferfeetable WHERE UserID='demo' AND Destination=?p0", strDestn);
            }
        }

        [Fact]
        public void EmptyOrExistingDestinationIsRefused()
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_AddDestination());
            Assert.Equal(new[] { "请先输入新增的目的地！" }, Ui.Click(frm, "btn_Add"));
            Ui.Get<TextBox>(frm, "tb_NewDestination").Text = "北京";
            Assert.Equal(new[] { "中转费表中已存在该目的地，请重新输入！" }, Ui.Click(frm, "btn_Add"));
            // A refused name puts no rows in the grid, and the database still has exactly one 北京
            // transfer-fee row.
            Assert.Equal(0, Ui.Get<DataGridView>(frm, "dataGV_PriceTable").Rows.Count);
            Assert.False(Ui.Get<Button>(frm, "btn_Save").Enabled);
            Assert.Equal(1, Count("tb_transferfeetable", "北京"));
            frm.Dispose();
        }
    }
}
