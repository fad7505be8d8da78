using DevExpress.XtraEditors;
using SqlSugar;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GMTool.Models.DnfSql.GMTool_2021
{
    /// <summary>
    /// 备份系统表数据
    /// </summary>
    public class BackUps_Data
    {
        /// <summary>
        /// SQLID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int FromId { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        public int charac_no { get; set; }

        /// <summary>
        /// 角色名字
        /// </summary>
        public string CharName;

        /// <summary>
        /// 角色名字
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string charac_name
        {
            get
            {
                // The getter runs CharName through StrHelper.Latin1ToGbkNew on every read. The
                // setter stores the raw value, so reading back does not return what was assigned.
                return StrHelper.Latin1ToGbkNew(CharName);
            }
            set
            {
                // Stored unconverted; only the getter converts.
                CharName = value;
            }
        }

        /// <summary>
        /// The stored form of charac_name (GBK bytes as latin1 text): the column that is read and written.
        /// </summary>
        [SugarColumn(ColumnName = "charac_name")]
        public string charac_nameDb { get { return CharName; } set { CharName = value; } }

        /// <summary>
        /// 物品
        /// </summary>
        public byte[] inventory { get; set; }

        /// <summary>
        /// 装备
        /// </summary>
        public byte[] equipslot { get; set; }

        /// <summary>
        /// 宠物
        /// </summary>
        public byte[] creature { get; set; }

        /// <summary>
        /// 宠物启用
        /// </summary>
        public byte creature_flag { get; set; }

        /// <summary>
        /// 背包扩容
        /// </summary>
        public int inventory_capacity { get; set; }

        /// <summary>
        /// 金币
        /// </summary>
        public int money { get; set; }

        /// <summary>
        /// 备份日期
        /// </summary>
        public DateTime DataTime { get; set; }

        /// <summary>
        /// 备份日期
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string GridDataTime
        {
            get
            {
                // Uses a 24-hour clock with zero padding, so 9:05 in the evening shows as 21:05:00
                // after the date.
                return DataTime.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }
        /// <summary>
        /// 职业
        /// </summary>
        public int job { get; set; }
        /// <summary>
        /// 转职
        /// </summary>
        public int grow_type { get; set; }
        /// <summary>
        /// 角色等级
        /// </summary>
        public int lev { get; set; }
        /// <summary>
        /// 角色UID编号
        /// </summary>
        public int UID { get; set; }

        /// <summary>
        /// Not a mapped column; it is derived from job and grow_type on each read.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string JobTypeStr
        {
            get
            {
                return GMTool.UI.Res.GetCharGrowType(job, grow_type);
            }
        }
        /// <summary>
        /// 头像
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public Image Img
        {
            get
            {
                // Not a mapped column; it is recomputed from job on each read and never stored.
                return GMTool.UI.Res.GetCharacJobImg(job, false);
            }
        }
    }

}
