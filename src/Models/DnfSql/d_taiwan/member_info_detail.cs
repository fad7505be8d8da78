/*
 * Maps member_info_detail rows for SqlSugar, holding an account's zipcode, address and occ_date;
 * m_id is the key but, unlike member_info, is not database-generated.
 */
using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan;

[SugarTable("member_info_detail")]
public class member_info_detail
{
    [SugarColumn(IsPrimaryKey = true)]
    public int m_id { get; set; } = 0;

    public string zipcode { get; set; } = null!;

    public string address { get; set; } = null!;

    public string address_detail { get; set; } = null!;

    public DateTime occ_date { get; set; } = DateTime.MinValue;
}
