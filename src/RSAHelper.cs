// 替身（stand-in）：程序原来以RSA解密隐藏的连接字符串，此处不做任何解密。
// DecryptString 只返回程序配置文件（App.config）中名为 PostManagement 的连接字符串，
// 其末尾带有 ';'，因为 Cls_Common.getString 在其后追加 "Allow Zero Datetime=True"。
using System.Configuration;

namespace PostAccountManagement
{
    internal static class RSAHelper
    {
        public static string DecryptString(string strEncrString, string strKey)
        {
            return ConfigurationManager.ConnectionStrings["PostManagement"].ConnectionString;
        }
    }
}
