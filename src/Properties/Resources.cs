using System.Drawing;

namespace GMTool.Properties
{
    /// <summary>
    /// The program's own images. The icon files were not kept, so each is blank (null).
    /// </summary>
    internal static class Resources
    {
        internal static Image VSO_Add_thinLightGrayHalo_16x
        {
            get { return null; }
        }
    }
}
