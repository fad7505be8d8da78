using DevExpress.XtraEditors.Filtering;
using SqlSugar;
using System;
using System.Windows.Forms;

namespace GMTool.Models.DnfSql.GMTool_2021
{
    /// <summary>
    /// 备份系统邮件
    /// </summary>
    public class Backups_Letter
    {
        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        /// <summary>
        /// 原始数据ID
        /// </summary>
        public int  FromId { get; set; }

        /// <summary>
        /// 邮件ID
        /// </summary>
        public int letter_id { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        public int charac_no { get; set; }

        /// <summary>
        /// 发送者角色编号
        /// </summary>
        public int send_charac_no { get; set; }

        /// <summary>
        /// 发送者角色名字
        /// </summary>
        public string send_charac_name { get; set; }

        /// <summary>
        /// 邮件内容
        /// </summary>
        public string letter_text { get; set; }

        /// <summary>
        /// 邮件日期
        /// </summary>
        public DateTime reg_date
        {
            get
            {
                // Getter only. Each read returns the current local time, so two reads can differ
                // and no date is kept in this object.
                return DateTime.Now;
            }
        }

        public int stat { 
            get
            {
                // Always 1 for every letter, and there is no setter to change it.
                return 1;
            }
        }

    }
}
