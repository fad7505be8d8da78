using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
    /// <summary>
    /// The composite key m_id plus ipg_no allows one row per id per restriction code. The date
    /// fields are plain ints, not DateTime.
    /// </summary>
    [SugarTable("account_cerashop_restrict")]
    public class account_cerashop_restrict
    {
        /// <summary>
        /// 身份证/登陆方式方式 1角色ID 2账号ID 
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int m_id { get; set; }

        /// <summary>
        /// 限制代码
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public int ipg_no { get; set; }

        /// <summary>
        /// 购买次数
        /// </summary>
        public int count { get; set; }

        /// <summary>
        /// 下次可以购买的时间
        /// </summary>
        public int next_date { get; set; }

        /// <summary>
        /// 限制结束时间
        /// </summary>
        public int end_date { get; set; }

        /// <summary>
        /// 最后一次游戏时间
        /// </summary>
        public int last_access_date { get; set; }
    }
}
