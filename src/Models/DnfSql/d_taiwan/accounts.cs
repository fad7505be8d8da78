/*
 * Maps the accounts table, named with its d_taiwan schema prefix, through SqlSugar to the account
 * UID key, account name and password columns.
 */
using DevExpressEx.Grids;
using Fenvevex.Win.Ext.Tip;
using System;
using System.ComponentModel.DataAnnotations;
using MySql.Data.Types;
using SqlSugar;

namespace GMTool.Models.DnfSql.d_taiwan
{
    [SugarTable("d_taiwan.accounts")]
    public class accounts
    {        
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int UID { get; set; }
        public String accountname { get; set; }
        public String password { get; set; }
    }
}
