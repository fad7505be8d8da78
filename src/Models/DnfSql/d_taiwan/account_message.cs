/*
 * Maps account_message rows, keyed by account uid, to a message and an optional kick value.
 */
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
    [SugarTable("account_message")]
    public class account_message
    {
        /// <summary>
        /// account ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int uid { get; set; }
        public string message { get; set; }
        public int? kick { get; set; }
    }
}
