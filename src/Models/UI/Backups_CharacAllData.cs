/*
 * Extends a character row with a backup id and a creation time, which is offered as formatted text
 * for grid display.
 */
using System;

namespace GMTool.Models.UI
{
    internal class Backups_CharacAllData : CharacAllData
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime DataTime { get; set; }

        public int BackupsID { get; set; }
        public string GridDataTime
        {
            get
            {
                return DataTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
    }
}
