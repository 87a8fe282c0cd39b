/*
 * A static class for text helpers; CalcBytesCount returns 0 for any string.
 */
using System.Drawing.Text;

namespace AppControl
{
    /// <summary>
    /// 文字处理
    /// </summary>
    public static class TextOpt
    {
        public static int CalcBytesCount(string StrData)
        {
            return 0;
        }

        
    }
}
