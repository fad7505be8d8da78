/*
 * Postal record with an auto-increment primary key Pid and a PostalType telling which kind of mail
 * it is.
 */
using SqlSugar;
using GMTool.Models.DnfSql.Enums;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    public class PostalSaveData:Postal
    {
        /// <summary>
        /// 邮寄项索引
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int Pid { get; set; }

        public PostalStyle PostalType { get; set; }
    }
}
