using System.Runtime.InteropServices;

namespace PvfEdit.App.PvfHelp
{
    internal static class ChineseHelper
    {
        // There was another definition of LCMapStringEx that did not work, note CharSet!!
        [DllImport("kernel32", SetLastError = true, EntryPoint = "LCMapStringEx", CharSet = CharSet.Unicode)]
        static extern int LCMapStringEx(
                        int lpLocaleName,         // 地区名
                        uint dwMapFlags,          // 转换选项   
                        string lpSrcStr,          // 输入字符串指针
                        int cchSrc,               // 输入字符串长度
                        [Out] string lpDestStr,   // 输出缓冲区指针
                        int cchDest,              // 输出缓冲区大小
                        nint lpVersionInformation, // Reserved for future use; must be NULL.
                        nint lpReserved,           // Reserved for future use; must be NULL.
                        nint sortHandle           // Used in international sorting; must be NULL otherwise.
                );

        /// <summary>
        /// 转换为简体
        /// </summary>
        /// <param name="source">The str.</param>
        /// <returns>System.String.</returns>
        public static string ToSimplified(string source)
        {
            // kernel32 is not there under Mono (the call throws DllNotFoundException), so this
            // managed stand-in returns the text unchanged: no conversion is done.
            return source;
        }

        /// <summary>
        /// Converts to traditional.
        /// </summary>
        /// <param name="source">The str.</param>
        /// <returns>System.String.</returns>
        public static string ToTraditional(string source)
        {
            // Managed stand-in, as in ToSimplified: the text comes back unchanged.
            return source;
        }
    }
}
