/*
 * Test helpers that read forms' private fields by reflection and click buttons. While a click
 * runs, a WinForms timer on the same thread answers the message boxes and dialogs that open. Its
 * ticks are handled inside the modal loop that a box runs, so a blocking click still returns.
 * Database helpers run parameterised SQL on a new connection built from Cls_Common.strConnection,
 * which exists only after the program has set it up.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace PostAccountManagement.Tests
{
    // 测试辅助：登录、取画面的控件、回答画面弹出的消息框及对话框、直接读写测试数据库
    static class Ui
    {
        /// <summary>
        /// Covers public and private instance members, not static ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // 通过登录画面以 README 的账号登录
        public static void SignIn(string strUser = "demo", string strPassword = "demo123")
        {
            var frm = new Frm_Login();
            frm.Show();
            Get<TextBox>(frm, "tb_UserID").Text = strUser;
            Get<TextBox>(frm, "tb_Password").Text = strPassword;
            // No answers are given, so any message box raised by signing in is answered OK.
            Answer(() => Get<Button>(frm, "btn_Login").PerformClick());
            frm.Dispose();
        }

        // 显示画面（PerformClick 只对显示中的画面有效）
        public static T Show<T>(Func<T> create) where T : Form
        {
            T frm = null;
            // The form is created inside Answer, so boxes raised while it is built or shown are
            // answered too.
            Answer(() => { frm = create(); frm.Show(); });
            return frm;
        }

        public static T Get<T>(object obj, string strName)
        {
            // A misspelt field name makes GetField return null, so the call fails with a
            // NullReferenceException.
            return (T)obj.GetType().GetField(strName, Any).GetValue(obj);
        }

        public static object Call(object obj, string strMethod, params object[] args)
        {
            // An overloaded method name makes GetMethod throw, because of the ambiguous match.
            return obj.GetType().GetMethod(strMethod, Any).Invoke(obj, args);
        }

        public static List<string> Click(Form frm, string strButton, params string[] answers)
        {
            return Answer(() => Get<Button>(frm, strButton).PerformClick(), answers);
        }

        // 执行 act，其间弹出的消息框依次以 answers 中的按钮（OK/Yes/No/Cancel，不足时为 OK）回答，
        // 其他新打开的画面交给 dialog（返回 true 表示已处理）；返回各消息框的文字
        public static List<string> Answer(Action act, params string[] answers)
        {
            return Answer(act, null, answers);
        }

        public static List<string> Answer(Action act, Func<Form, bool> dialog, params string[] answers)
        {
            // 与程序在 Application.Run 中一样，后台处理的进度及完成回到画面的线程（xunit 另有其同步上下文）
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var texts = new List<string>();
            var queue = new Queue<string>(answers);
            // Only forms opened after this point are answered.
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A box stays visible for a moment after its button is clicked, so it is remembered in
            // order not to answer it twice.
            var handled = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || before.Contains(f) || handled.Contains(f)) continue;
                    // Message boxes are recognised by their form type name and read through that
                    // form's private msgbox_text and buttons fields.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        handled.Add(f);
                        texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        string strAnswer = queue.Count > 0 ? queue.Dequeue() : "OK";
                        // The buttons array can hold empty slots.
                        var buttons = ((Button[])f.GetType().GetField("buttons", Any).GetValue(f)).Where(b => b != null).ToList();
                        var button = buttons.FirstOrDefault(b => b.Text == strAnswer);
                        if (button == null)
                        {
                            // The missing answer is recorded among the texts, so the caller's
                            // assertion fails, and the last button is clicked so the box still
                            // closes.
                            texts.Add("!no button " + strAnswer);
                            button = buttons.Last();
                        }
                        button.PerformClick();
                    }
                    else if (dialog != null && dialog(f))
                    {
                        handled.Add(f);
                    }
                }
            };
            timer.Start();
            try
            {
                act();
                // Handles the messages that act posted before the timer stops.
                Application.DoEvents();
            }
            finally
            {
                // Stopped in finally, so an exception in act does not leave the timer answering
                // later tests.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }
    }

    static class Db
    {
        static MySqlCommand Command(MySqlConnection conn, string strSql, object[] args)
        {
            var cmd = new MySqlCommand(strSql, conn);
            // The parameters are named ?p0, ?p1 and so on, by their position in args.
            for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("?p" + i, args[i]);
            return cmd;
        }

        // SQL 中以 ?p0、?p1 … 引用 args
        public static object Scalar(string strSql, params object[] args)
        {
            using (var conn = new MySqlConnection(Cls_Common.strConnection))
            {
                conn.Open();
                return Command(conn, strSql, args).ExecuteScalar();
            }
        }

        public static int Exec(string strSql, params object[] args)
        {
            using (var conn = new MySqlConnection(Cls_Common.strConnection))
            {
                conn.Open();
                return Command(conn, strSql, args).ExecuteNonQuery();
            }
        }

        public static DataTable Table(string strSql, params object[] args)
        {
            using (var conn = new MySqlConnection(Cls_Common.strConnection))
            {
                var table = new DataTable();
                // The adapter opens and closes the connection itself.
                new MySqlDataAdapter(Command(conn, strSql, args)).Fill(table);
                return table;
            }
        }
    }
}
