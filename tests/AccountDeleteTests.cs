/*
 * Checks that the delete button on the account window removes only the waybills listed by the last
 * query, and that it records the deletion, with its count, in the operation log.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 账务统计：删除列表中的发件信息（pdrDeletePost）
    public class AccountDeleteTests
    {
        [Fact]
        public void DeleteRemovesTheListedWaybillsAndLogsIt()
        {
            Ui.SignIn();
            // All three rows fall on one day, but only the first two carry the queried remark, so
            // the third row shows that deletion is limited to the listed rows.
            string strSql = "INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Destination,ActPrice,PostType,Remarks) VALUES('demo',?p0,'2017-06-16 10:00:00',1,'江苏',8,'正付',?p1)";
            Db.Exec(strSql, "6100000001", "账务删除i6");
            Db.Exec(strSql, "6100000002", "账务删除i6");
            Db.Exec(strSql, "6100000003", "不删i6");
            var frm = Ui.Show(() => new Frm_Account());
            Ui.Get<DateTimePicker>(frm, "dateTP_DateFrom").Value = new DateTime(2017, 6, 16);
            Ui.Get<DateTimePicker>(frm, "dateTP_DateTo").Value = new DateTime(2017, 6, 16);
            Ui.Get<TextBox>(frm, "tb_Remarks").Text = "账务删除i6";
            Assert.Empty(Ui.Click(frm, "btn_Query"));
            var grid = Ui.Get<DataGridView>(frm, "dataGV_Account");
            Assert.Equal(2, grid.Rows.Count);

            // The answers Yes and OK go in turn to the confirmation box and the success box.
            Assert.Equal(new[] { "确定要删除列表中的发件信息么？", "删除成功！" }, Ui.Click(frm, "btn_Delete", "Yes", "OK"));
            Assert.Equal(0, grid.Rows.Count);
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo' AND PostNo IN ('6100000001','6100000002')"));
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tb_postitem WHERE UserID='demo' AND PostNo='6100000003'"));
            // The log row is tied to the current login sequence number, and its text contains the
            // deleted count of 2.
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM tb_operatinglog WHERE UserID='demo' AND LogInNo=?p0 AND OptForm='账务统计' AND OptContent='删除发件信息！---2 件。'", Cls_Common.nLogSeqNo));
            frm.Dispose();
        }
    }
}
