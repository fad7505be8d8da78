/*
 * Returns 0 for any path without reading it; a private enum codes section names as 5 and section
 * values as 2.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using zlib;

namespace PvfEdit.App.PvfHelp.MyHelper
{
    internal class SigleDecompile
    {
        internal int DecompileFile(string filePath)
        {
            return 0;
        }

        private enum PvfFileType
        {
            SectionName = 5,
            SectionValue = 2
        }
    }
}
