/*
 * Supplies the window icon, reading it from a resource embedded in the assembly each time it is
 * requested.
 */
using System.Drawing;

namespace PostAccountManagement.Properties
{
    //程序的资源（图标为嵌入程序集的空白占位图标）
    internal static class Resources
    {
        internal static Icon 图标ico
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("PostAccountManagement.Properties.图标.ico")); }
        }
    }
}
