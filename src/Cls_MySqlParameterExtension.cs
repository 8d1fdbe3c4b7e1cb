/*
 * Adds an Add(name, value) extension to MySqlParameterCollection that passes both arguments to
 * AddWithValue and returns the created parameter.
 */
using MySql.Data.MySqlClient;

namespace PostAccountManagement
{
    //MySql.Data 8 没有 Parameters.Add(名称, 值)，转交给 AddWithValue
    internal static class Cls_MySqlParameterExtension
    {
        public static MySqlParameter Add(this MySqlParameterCollection parameters, string strName, object value)
        {
            return parameters.AddWithValue(strName, value);
        }
    }
}
