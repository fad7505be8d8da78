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
            // The result always has exactly source.Length characters; the call fills this buffer
            // in place, and its return count is ignored, so if nothing is written the spaces come
            // back unchanged. A null source throws here.
            var Dest = new string(' ', source.Length);
            // 0x02000000 is LCMAP_SIMPLIFIED_CHINESE.
            _ = LCMapStringEx(0x0800, 0x02000000,   // SIMPLIFIED
               source, source.Length, Dest, source.Length, 0, 0, 0);
       
            return Dest;
        }

        /// <summary>
        /// Converts to traditional.
        /// </summary>
        /// <param name="source">The str.</param>
        /// <returns>System.String.</returns>
        public static string ToTraditional(string source)
        {
            // Same length rule as ToSimplified: the output is sized to the input, and spaces are
            // returned if the call writes nothing.
            var Dest = new string(' ', source.Length);

            // 0x04000000 is LCMAP_TRADITIONAL_CHINESE.
            _ = LCMapStringEx(0x0800, 0x4000000,   // 0x0800表示zh-CN local


              source, source.Length, Dest, source.Length, 0, 0, 0);
            return Dest;
        }
    }
}
