/*
 * Maps rows of the member_handicap table for SqlSugar, each giving an account (m_id) a
 * handicap_value on one server for one event and cap type, valid from start_time to end_time.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan;

[SugarTable("member_handicap")]
public class member_handicap
{
    /// <summary>
    /// These five primary key marks form one composite key, so a row is identified only by all five
    /// values together.
    /// </summary>
    [SugarColumn(IsPrimaryKey = true)]
    public int event_id { get; set; }

    [SugarColumn(IsPrimaryKey = true)]
    public byte cap_type { get; set; }

    [SugarColumn(IsPrimaryKey = true)]
    public byte server_id { get; set; }

    [SugarColumn(IsPrimaryKey = true)]
    public int m_id { get; set; }

    [SugarColumn(IsPrimaryKey = true)]
    public DateTime start_time { get; set; }

    public DateTime end_time { get; set; }

    public int handicap_value { get; set; }
}
