/*
 * Drives the post-number registration screen through its controls and checks the rows it leaves in
 * the database. Open signs in, makes sure a salesman and a customer tied to that salesman exist,
 * and shows a fresh form. Each test then picks the customer, types the start and end numbers and
 * clicks Register. Count gives table totals for the demo user, which the refusal and failure tests
 * take before and after the click to prove nothing was written.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 面单登记 (Frm_PostRegist, pdrRegistPost)
    public class PostRegistTests
    {
        static Frm_PostRegist Open()
        {
            Ui.SignIn();
            // INSERT IGNORE lets every test call Open again: MySQL skips a row whose key already
            // exists instead of failing. The customer row on the next line names this salesman,
            // which is why choosing the customer fills the salesman box.
            Db.Exec("INSERT IGNORE INTO tb_salesmantable(UserID,SalesmanName,SeqNo) VALUES('demo','i4李四',41)");
            Db.Exec("INSERT IGNORE INTO tb_customertable(UserID,CustomerName,SeqNo,PriceTableName,DividendsRulesName,DividendsRulesEdition,SalesmanName) VALUES('demo','i4登记客户',41,'标准价格表','单件定额','1','i4李四')");
            return Ui.Show(() => new Frm_PostRegist());
        }

        static long Count(string strTable)
        {
            return Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM " + strTable + " WHERE UserID='demo'"));
        }

        [Fact]
        public void RegisteringABoxGivesEachNumberToTheCustomer()
        {
            var frm = Open();
            Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem = "i4登记客户";
            Assert.Equal("i4李四", Ui.Get<ComboBox>(frm, "cmb_Salesman").SelectedItem);
            // 起止单号可以倒着输入
            Ui.Get<TextBox>(frm, "tb_PostNoFrom").Text = "441000000010";
            Ui.Get<TextBox>(frm, "tb_PostNoTo").Text = "441000000001";
            // Worked count for the reversed input: 441000000010 − 441000000001 + 1 = 10. The box
            // row is then looked up with PostFrom as the smaller number and PostTo as the larger,
            // so the order is normalised before saving.
            Assert.Equal(new[] { "登记成功！" }, Ui.Click(frm, "btn_Regist"));

            var box = Db.Table("SELECT SeqNo,PostCount,ToCustomer,ToSalesman,RegistDate FROM tb_postmanagement WHERE UserID='demo' AND PostFrom='441000000001' AND PostTo='441000000010'");
            Assert.Equal(1, box.Rows.Count);
            Assert.Equal(10, Convert.ToInt32(box.Rows[0]["PostCount"]));
            Assert.Equal("i4登记客户", box.Rows[0]["ToCustomer"]);
            var rows = Db.Table("SELECT PostNo,CustomerName,Salesman,ReleaseTime FROM tb_postrelease WHERE UserID='demo' AND SeqNo=?p0 AND PostNo LIKE '4410000000%' ORDER BY PostNo", box.Rows[0]["SeqNo"]);
            Assert.Equal(10, rows.Rows.Count);
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal((441000000001L + i).ToString(), rows.Rows[i]["PostNo"]);
                Assert.Equal("i4登记客户", rows.Rows[i]["CustomerName"]);
                Assert.Equal("i4李四", rows.Rows[i]["Salesman"]);
                // Each released number must carry a release time within two minutes of the box's
                // registration time.
                Assert.True(Math.Abs((Convert.ToDateTime(rows.Rows[i]["ReleaseTime"]) - Convert.ToDateTime(box.Rows[0]["RegistDate"])).TotalMinutes) < 2);
            }
            Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM tb_operatinglog WHERE UserID='demo' AND OptForm='面单登记' AND OptContent=?p0",
                "登记 441000000001 至 441000000010 的面单！客户-i4登记客户,业务员-i4李四。")));
            frm.Dispose();
        }

        [Fact]
        public void ARegistrationWhoseProcedureFailsLeavesNoBox()
        {
            var frm = Open();
            long nBoxes = Count("tb_postmanagement");
            // 下一箱序号下已有该箱中的一个单号：存储过程插入到它时失败
            int nNextSeqNo = Convert.ToInt32(Db.Scalar("SELECT IFNULL(MAX(SeqNo),0) FROM tb_postmanagement WHERE UserID='demo'")) + 1;
            Db.Exec("INSERT INTO tb_postrelease(UserID,PostNo,SeqNo,ReleaseTime) VALUES('demo','441000002005',?p0,NOW())", nNextSeqNo);
            try
            {
                Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem = "i4登记客户";
                Ui.Get<TextBox>(frm, "tb_PostNoFrom").Text = "441000002001";
                Ui.Get<TextBox>(frm, "tb_PostNoTo").Text = "441000002010";
                var texts = Ui.Click(frm, "btn_Regist");
                Assert.Single(texts);
                Assert.StartsWith("忽略警告：14002S", texts[0]);
                // The box count is unchanged, and the LIKE below covers 441000002000 to
                // 441000002009 yet finds only the planted row, so no other number of the range
                // survives the failure.
                Assert.Equal(nBoxes, Count("tb_postmanagement"));
                Assert.Equal(1L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM tb_postrelease WHERE UserID='demo' AND PostNo LIKE '44100000200%'")));
                Assert.True(frm.Visible);
                frm.Dispose();
            }
            finally
            {
                // Removes the planted row even when an assertion fails, so reruns and other tests
                // do not meet it.
                Db.Exec("DELETE FROM tb_postrelease WHERE UserID='demo' AND PostNo LIKE '4410000020%'");
            }
        }

        [Theory]
        [InlineData("44100000001", "441000000010", "目前仅支持12位或13位数字的面单编号的登记！")]
        [InlineData("441000000001", "441000001001", "面单数量超过1000，请重新录入单号！")]
        [InlineData("441000000500", "441000001200", "请录入同一箱面单的单号！")]
        public void AWrongRangeIsRefusedAndWritesNothing(string strFrom, string strTo, string strMessage)
        {
            var frm = Open();
            long nBoxes = Count("tb_postmanagement"), nNumbers = Count("tb_postrelease");
            Ui.Get<ComboBox>(frm, "cmb_Customer").SelectedItem = "i4登记客户";
            Ui.Get<TextBox>(frm, "tb_PostNoFrom").Text = strFrom;
            Ui.Get<TextBox>(frm, "tb_PostNoTo").Text = strTo;
            Assert.Equal(new[] { strMessage }, Ui.Click(frm, "btn_Regist"));
            Assert.Equal(nBoxes, Count("tb_postmanagement"));
            Assert.Equal(nNumbers, Count("tb_postrelease"));
            Assert.True(frm.Visible);
            frm.Dispose();
        }
    }
}
