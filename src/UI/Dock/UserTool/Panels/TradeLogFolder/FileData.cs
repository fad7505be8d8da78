/*
 * Grid row describing a log file, with a display column derived from its file name.
 */
using DevExpressEx.Grids;
using GMTool.UI.Controls;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace GMTool.UI.Dock.UserTool.Panels.TradeLogFolder
{
    public class FileData:GridExData
    {
        public string FileName { get; set; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string fullPath { get; set; }
        [DisplayName("日期")]
        public string DateTime { get {
                // Removes every "Log" and ".history", so "LogA1.history" shows as "A1"; a null
                // FileName throws here.
                return FileName.Replace("Log", "").Replace(".history", "");
            } }
    }
}
