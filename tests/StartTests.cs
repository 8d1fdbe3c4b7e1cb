/*
 * Signs in through the login dialog and opens every screen of the main window. The tests check the
 * session values that sign-in leaves in the static Cls_Common fields. Those fields outlive each
 * test, so every test signs in for itself.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PostAccountManagement.Tests
{
    // 登录及主画面
    public class StartTests
    {
        [Fact]
        public void SignInWithRightPasswordFillsTheSession()
        {
            Ui.SignIn();
            Assert.Equal("demo", Cls_Common.strUserID);
            Assert.Equal("圆通", Cls_Common.strExpressCompany);
            Assert.Equal(100000, Cls_Common.nPostTop);
            Assert.Equal(6m, Cls_Common.dmlInvoicePercent);
            Assert.Equal(31, Cls_Common.dsetTransferFee.Tables[0].Rows.Count);
            Assert.Equal(31, Cls_Common.dicDestnSeqNo["西藏"]);
            // A log row is written under the current login number, so the next sign-in must hand
            // out the largest logged number plus one. For example, if 5 is the largest number, the
            // next sign-in gets 6.
            Db.Exec("INSERT INTO TB_OperatingLog(UserID,LogInNo,OptTime,OptForm,OptContent) VALUES('demo',?p0,NOW(),'测试','')", Cls_Common.nLogSeqNo);
            Ui.SignIn();
            Assert.Equal(System.Convert.ToInt32(Db.Scalar("SELECT MAX(LogInNo) FROM TB_OperatingLog WHERE UserID='demo'")) + 1, Cls_Common.nLogSeqNo);
        }

        [Fact]
        public void SignInWithWrongPasswordKeepsTheDialog()
        {
            var frm = Ui.Show(() => new Frm_Login());
            Ui.Get<TextBox>(frm, "tb_UserID").Text = "demo";
            Ui.Get<TextBox>(frm, "tb_Password").Text = "wrong";
            // The wrong password raises exactly one message box, and DialogResult stays None, so
            // the dialog stays open.
            var texts = Ui.Click(frm, "btn_Login");
            Assert.Equal(new[] { "用户名或密码不正确，请重新输入！" }, texts);
            Assert.Equal(DialogResult.None, frm.DialogResult);
            frm.Dispose();
        }

        [Fact]
        public void MainWindowOpensEachScreen()
        {
            Ui.SignIn();
            var frm = Ui.Show(() => new Frm_Main());
            // The buttons are copied to a list before any of them is clicked.
            foreach (var button in frm.Controls.OfType<Button>().ToList())
            {
                string strOpened = null;
                // Whatever form the button opens is recorded by type name and closed; returning
                // true marks it handled, so the timer leaves it alone.
                var texts = Ui.Answer(() => button.PerformClick(), f =>
                {
                    strOpened = f.GetType().Name;
                    f.Close();
                    return true;
                });
                // Opening a screen must not raise any message box.
                Assert.Empty(texts);
                Assert.StartsWith("Frm_", strOpened);
            }
            frm.Dispose();
        }
    }
}
