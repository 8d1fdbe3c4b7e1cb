/*
 * Starts the application by running the login dialog modally; the main menu's message loop starts
 * only when login returns OK, and otherwise Main returns and the program ends.
 */
using System;
using System.Windows.Forms;

namespace PostAccountManagement
{
    static class Program
    {
        //程序入口：先登录，登录成功后进入主画面
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Frm_Login frmLogin = new Frm_Login();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new Frm_Main());
            }
        }
    }
}
