/*
 * Represents one character row for the UI, holding account, character number, name, level, job and
 * last play time, and computing display values from them: an image chosen by job and online state,
 * a job label or a deleted notice, and formatted time text. Clone makes a shallow copy of the row.
 */
using System;
using System.Drawing;

namespace GMTool.Models.UI
{
    internal partial class CharacAllData : ICloneable
    {
        /// <summary>
        /// 角色形象图片
        /// </summary>
        public Image Img
        {
            get
            {
                return GMTool.UI.Res.GetCharacJobImg(this.job, CharacIslLogin);
            }
        }
        /// <summary>
        /// 角色是否在线
        /// </summary>
        public bool CharacIslLogin
        {
            get
            {
                // The online state is not stored separately; it is read from m_id, and the setter
                // writes into m_id.
                return m_id != 0;
            }
            set
            {
                m_id = SqlSugar.UtilConvert.ObjToInt(value);
            }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UID { get; set; }
        public int m_id { get; set; }
        /// <summary>
        /// 角色对应的ID
        /// </summary>
        public int charac_no { get; set; }
        private string charName;
        /// <summary>
        /// 原来角色名称
        /// </summary>
        public string CharName
        {
            get
            {
                return charName;
            }
            set
            {
                charName = value;
            }
        }
        /// <summary>
        /// 角色名
        /// </summary>
        public string charac_name
        {
            get
            {
                // Reading goes through the Latin1ToGbkNew conversion while writing stores the raw
                // value in CharName, so a value read back can differ from the one written.
                return StrHelper.Latin1ToGbkNew(this.CharName);
            }
            set
            {
                CharName = value;
            }
        }
        public int lev { get; set; }
        public int job { get; set; }
        public int grow_type { get; set; }
        public string JobTypeStr
        {
            get
            {
                // A deleted character shows the notice in place of its job label.
                if (delete_flag)
                {
                    return "角色已删除";
                }
                return GMTool.UI.Res.GetCharGrowType(this.job, this.grow_type);
            }

        }

        public string accountname { get; set; }
        /// <summary>
        /// 日期Obj
        /// </summary>
        public DateTime last_play_time { get; set; }
        /// <summary>
        /// 最后登录时间
        /// </summary>
        public string PayTime
        {
            get
            {
                return last_play_time.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        public object Clone()
        {
            // MemberwiseClone copies field values only, and the computed properties recompute from
            // the copied values.
            return this.MemberwiseClone();
        }
    }
}
