using System;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 发件信息录入：保存（pdrSaveAfterZTOYTOAutoCompute；demo 为计件用户）
    public class SaveTests
    {
        // 通过“添加”（Frm_AddPost）加入一条发件信息
        static void Add(Frm_DataInput frm, string strPostNo, string strWeight)
        {
            var texts = Ui.Answer(() => Ui.Get<Button>(frm, "btn_Add").PerformClick(), f =>
            {
                if (!(f is Frm_AddPost)) return false;
                Ui.Get<TextBox>(f, "tb_PostNo").Text = strPostNo;
                Ui.Get<TextBox>(f, "tb_Weight").Text = strWeight;
                Ui.Get<DateTimePicker>(f, "dateTP_LoadTime").Value = new DateTime(2019, 8, 1, 10, 0, 0);
                Ui.Get<Button>(f, "btn_OK").PerformClick();
                return true;
            });
            Assert.Equal(new[] { "添加成功！" }, texts);
        }

        static int Remaind()
        {
            return Convert.ToInt32(Db.Scalar("SELECT RemaindPostCount FROM tb_user WHERE USERID='demo'"));
        }

        static object Weight(string strPostNo)
        {
            return Db.Scalar("SELECT CompanyWeight FROM tb_postitem WHERE UserID='demo' AND PostNo=?p0", strPostNo);
        }

        [Fact]
        public void SaveWritesTheRowsEmptiesTheGridAndDebitsTheNewNumbers()
        {
            Ui.SignIn();
            int nBefore = Remaind();
            var frm = Ui.Show(() => new Frm_DataInput());
            Add(frm, "6200000001", "1.5");
            Add(frm, "6200000002", "0.3");
            Assert.Equal(new[] { "确定要保存发件信息么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "OK", "OK"));
            Assert.Equal(0, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            Assert.Equal(1.5m, Weight("6200000001"));
            Assert.Equal(0.3m, Weight("6200000002"));
            Assert.Equal(nBefore - 2, Remaind());
            var history = Db.Table("SELECT BeforePostCount,AfterPostCount,LoadCount,LoadPostNo FROM tb_consumehistory WHERE UserID='demo' ORDER BY SeqNo DESC LIMIT 1").Rows[0];
            Assert.Equal(new object[] { nBefore, nBefore - 2, 2, "6200000001,6200000002," }, history.ItemArray);
            frm.Dispose();
        }

        [Fact]
        public void SavingSavedNumbersAgainReplacesThemAndTakesNothing()
        {
            Ui.SignIn();
            Db.Exec("INSERT INTO tb_postitem(UserID,PostNo,LoadTime,CompanyWeight,Remarks) VALUES('demo','6200000011','2019-08-01 09:00:00',1,'旧')");
            int nBefore = Remaind();
            object nHistory = Db.Scalar("SELECT COUNT(*) FROM tb_consumehistory WHERE UserID='demo'");
            var frm = Ui.Show(() => new Frm_DataInput());
            Add(frm, "6200000011", "2.5");
            Assert.Equal(new[] { "确定要保存发件信息么？", "保存成功！" }, Ui.Click(frm, "btn_Save", "OK", "OK"));
            Assert.Equal(2.5m, Weight("6200000011"));
            Assert.Equal("", Db.Scalar("SELECT Remarks FROM tb_postitem WHERE UserID='demo' AND PostNo='6200000011'"));
            Assert.Equal(nBefore, Remaind());
            Assert.Equal(nHistory, Db.Scalar("SELECT COUNT(*) FROM tb_consumehistory WHERE UserID='demo'"));
            frm.Dispose();
        }

        [Fact]
        public void FailedSaveKeepsTheGridAndSavesNothing()
        {
            Ui.SignIn();
            int nBefore = Remaind();
            var frm = Ui.Show(() => new Frm_DataInput());
            Add(frm, "6200000021", "1");
            // 重量超出 DECIMAL(12,2)，数据库拒绝，整次保存回滚
            Add(frm, "6200000022", "99999999999");
            var texts = Ui.Click(frm, "btn_Save", "OK", "OK");
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("忽略警告：01002S", texts[1]);
            Assert.Equal(2, Ui.Get<DataGridView>(frm, "dataGV_DataInput").Rows.Count);
            Assert.Null(Weight("6200000021"));
            Assert.Equal(nBefore, Remaind());
            frm.Dispose();
        }
    }
}
