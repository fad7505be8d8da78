/*
 * SqlSugar entity holding one row per charac_no, with the lock data kept as an unparsed byte
 * array.
 */
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    [SugarTable("charac_item_lock_info")]
    public class charac_item_lock_info
    {
        [SugarColumn(IsPrimaryKey = true)]
        public int charac_no { get; set; }
        public byte[] item_lock_info { get; set; }
    }
}
