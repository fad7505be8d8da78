/*
 * SqlSugar entity for combo_skill rows; charac_no and combo_idx together form the key, so one
 * character may have several combos.
 */
using System;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    [SqlSugar.SugarTable("combo_skill")]
    public class combo_skill
    {

        [SqlSugar.SugarColumn(IsPrimaryKey = true)]
        public int charac_no { get; set; }
        [SqlSugar.SugarColumn(IsPrimaryKey = true)]
        public int combo_idx { get; set; }
        /// <summary>
        /// Each row stores six 16-bit values in value1 through value6.
        /// </summary>
        public Int16 value1 { get; set; }
        public Int16 value2 { get; set; }
        public Int16 value3 { get; set; }
        public Int16 value4 { get; set; }
        public Int16 value5 { get; set; }
        public Int16 value6 { get; set; }
    }
}
