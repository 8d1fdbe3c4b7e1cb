/*
 * Tests the dialog that adds one waybill from the data-input window. Add clicks the add button,
 * fills Frm_AddPost when it appears and queues a click on the chosen button, then returns the
 * message texts shown along the way. A valid number takes customer, salesman and release time from
 * its latest release record. Invalid input keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：添加1个发件信息 (btn_Add_Click, Frm_AddPost)
    public class AddPostTests
    {
        // 按下添加，在 Frm_AddPost 中填入单号、重量及时间后按 strButton
        static List<string> Add(Frm_DataInput frm, string strPostNo, string strWeight, DateTime dTime, string strButton, params string[] answers)
        {
            Form dialog = null;
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_Add").PerformClick(), f =>
            {
                // Returning false leaves any other window unhandled by this callback.
                if (!(f is Frm_AddPost)) return false;
                dialog = f;
                Ui.Get<TextBox>(f, "tb_PostNo").Text = strPostNo;
                Ui.Get<TextBox>(f, "tb_Weight").Text = strWeight;
                Ui.Get<DateTimePicker>(f, "dateTP_LoadTime").Value = dTime;
                // The click is queued with BeginInvoke, so it runs in the dialog's own message
                // loop after the fields are set.
                f.BeginInvoke(new Action(() => Ui.Get<Button>(f, strButton).PerformClick()));
                return true;
            }, answers);
            // A form shown with ShowDialog is not disposed when it closes, so the helper disposes
            // it.
            dialog.Dispose();
            return texts;
        }

        [Fact]
        public void AddingARegisteredNumberGivesARowWithItsCustomer()
        {
            Ui.SignIn();
            // INSERT IGNORE leaves rows from an earlier run as they are instead of failing.
            Db.Exec("INSERT IGNORE INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','i4赵六',43)");
            Db.Exec("INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName) VALUES('demo','i4添加客户',43,'标准价格表','单件定额','1','i4赵六')");
            var dRelease = new DateTime(2026, 1, 4, 10, 0, 0);
            // The same number has two releases, and the older one, three days earlier, names
            // another customer; the row must take the customer, salesman and time from the later
            // release.
            Db.Exec("INSERT IGNORE INTO tb_postrelease(UserID,PostNo,SeqNo,ReleaseTime,CustomerName,Salesman) VALUES('demo','448000000001',1,?p0,'i4旧客户','张三')", dRelease.AddDays(-3));
            Db.Exec("INSERT IGNORE INTO tb_postrelease(UserID,PostNo,SeqNo,ReleaseTime,CustomerName,Salesman) VALUES('demo','448000000001',2,?p0,'i4添加客户','i4赵六')", dRelease);
            var frm = Ui.Show(() => new Frm_DataInput());
            var dLoad = new DateTime(2026, 1, 6, 14, 30, 0);
            Assert.Equal(new[] { "添加成功！" }, Add(frm, "448000000001", "2.35", dLoad, "btn_OK"));

            var grid = Ui.Get<DataGridView>(frm, "dataGV_DataInput");
            Assert.Equal(1, grid.Rows.Count);
            var row = grid.Rows[0];
            Assert.Equal("448000000001", row.Cells["columnPostNo"].Value);
            // The weight cell holds the decimal 2.35 parsed from the text.
            Assert.Equal(2.35m, row.Cells["columnCompanyWeight"].Value);
            Assert.Equal(dLoad, Convert.ToDateTime(row.Cells["columnLoadTime"].Value));
            Assert.Equal("i4添加客户", row.Cells["columnCustomer"].Value);
            Assert.Equal("i4赵六", row.Cells["columnSalesman"].Value);
            Assert.Equal(dRelease, Convert.ToDateTime(row.Cells["columnReleaseTime"].Value));
            Assert.Equal("正付", row.Cells["columnPostType"].Value);
            Assert.Equal(1, row.Cells["columnRemainRowsNum"].Value);
            Assert.Equal(1, row.Cells["columnNeedSave"].Value);
            // Afterwards, the data-input window's own number box shows the added waybill.
            Assert.Equal("448000000001", Ui.Get<TextBox>(frm, "tb_PostNo").Text);
            frm.Dispose();
        }

        [Fact]
        public void AWrongNumberOrWeightKeepsTheDialogAndCancelAddsNothing()
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_DataInput());
            Frm_AddPost dialog = null;
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_Add").PerformClick(), f =>
            {
                dialog = f as Frm_AddPost;
                if (dialog == null) return false;
                Ui.Get<TextBox>(f, "tb_PostNo").Text = "44800000001";
                Ui.Get<TextBox>(f, "tb_Weight").Text = "1.5";
                // All the steps run in one queued action, so the two refusals arrive in this order
                // before Cancel closes the dialog.
                f.BeginInvoke(new Action(() =>
                {
                    Ui.Get<Button>(f, "btn_OK").PerformClick();
                    Ui.Get<TextBox>(f, "tb_PostNo").Text = "448000000002";
                    Ui.Get<TextBox>(f, "tb_Weight").Text = "1.555";
                    Ui.Get<Button>(f, "btn_OK").PerformClick();
                    Assert.True(f.Visible);
                    Ui.Get<Button>(f, "btn_Cancel").PerformClick();
                }));
                return true;
            });
            // The 11-digit number is refused first; after the 12-digit number is entered, the
            // weight with three decimals is refused.
            Assert.Equal(new[] { "运单号输入不正确，请重新输入！", "重量输入不正确，只能输入数字和小数点!" }, texts);
            // Cancel leaves the dialog's strPostNo unset and the grid empty.
            Assert.Null(dialog.strPostNo);
            Assert.Equal(0, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            dialog.Dispose();
            frm.Dispose();
        }
    }
}
