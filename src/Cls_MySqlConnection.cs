/*
 * Opens and closes one MySQL connection kept in a public field, which callers use between Open and
 * Close.
 */
using System.Windows;
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    internal class Cls_MySqlConnection
    {
        public MySqlConnection mySqlConn;

        public void Open()
        {
            // Each call replaces the field with a new connection. On failure it shows a message
            // box and leaves the connection unopened.
            mySqlConn = new MySqlConnection();
            mySqlConn.ConnectionString =
                "Database=postmanagement;Data source= db-host.example;User ID=app_user;Password=<password>";
            try
            {
                if (mySqlConn.State != System.Data.ConnectionState.Open)
                {
                    mySqlConn.Open();
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("数据库连接失败! " + ex.ToString());
            }
        }

        /// <summary>
        /// Open must run first, because mySqlConn is null until then.
        /// </summary>
        public void Close()
        {
            mySqlConn.Close();
        }
    }
}
