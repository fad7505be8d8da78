/*
 * One row of the suspension list. reason keeps the stored text, and ReasonGrid converts it with
 * Latin1ToGbkNew for display.
 */
using System;
using GMTool.UI.Exui.Grids;

namespace GMTool.UI.Dock.UserTool.Panels.Pun
{
    /// <summary>
    /// 停封列表的一行：d_taiwan.member_punish_info 与账号名
    /// </summary>
    public class PunData : GridExData
    {
        public int m_id { get; set; }

        public string accountname { get; set; }

        public string reason { get; set; }

        public string ReasonGrid => StrHelper.Latin1ToGbkNew(reason);

        public string admin_id { get; set; }

        public DateTime start_time { get; set; }

        public DateTime end_time { get; set; }
    }
}
