/*
 * SqlSugar entity for one row of this table; ridable_id, item_type and item_id together form its
 * composite key.
 */
using SqlSugar;
using System;
using DevExpressEx;



namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    [SugarTable("charac_advance_altar_item_desc")]
    public class charac_advance_altar_item_desc
    {
        [SugarColumn(IsPrimaryKey = true)]
        public int ridable_id { get; set; }
        [SugarColumn(IsPrimaryKey = true)]
        public Int16 item_type { get; set; }
        [SugarColumn(IsPrimaryKey = true)]
        public Int32 item_id { get; set; }
        /// <summary>
        /// Kept as raw bytes, with no decoding in this class.
        /// </summary>
        public byte[] item_desc { get; set; }
    }
}
