/*
 * Maps rows of the member_info table for SqlSugar, naming the d_taiwan schema in the table
 * attribute, with one object per account keyed by m_id.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan;

[SugarTable("d_taiwan.member_info")]
public class member_info
{
    /// <summary>
    /// IsIdentity has the database generate m_id on insert, so SqlSugar leaves the initial 0 out of
    /// the insert.
    /// </summary>
    [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
    public int m_id { get; set; } = 0;

    /// <summary>
    /// The null! initializers only silence nullable warnings: these strings stay null until
    /// SqlSugar fills them or the caller sets them.
    /// </summary>
    public string user_id { get; set; } = null!;

    public string user_name { get; set; } = null!;

    public string first_ssn { get; set; } = null!;

    public string second_ssn { get; set; } = null!;

    public string passwd { get; set; } = null!;

    public string mobile_no { get; set; } = null!;

    public int reg_date { get; set; } = 0;

    public string email { get; set; } = null!;

    public byte q_no { get; set; } = 0;

    public string q_answer { get; set; } = null!;

    public DateTime updt_date { get; set; } = DateTime.MinValue;

    public byte state { get; set; } = 0;

    public string nickname { get; set; } = null!;

    public string email_yn { get; set; } = null!;

    public byte ssn_check { get; set; } = 0;

    public int slot { get; set; }

    public DateTime last_play_time { get; set; } = DateTime.MinValue;

    public byte hangame_flag { get; set; } = 0;

    public byte hanmon_flag { get; set; } = 0;

    public byte m_type { get; set; } = 0;
}
