/*
 * Holds one game character's attributes as plain auto-properties, so a property grid can show and
 * edit them. The ComponentModel attributes on each property set how the grid shows it: Category
 * picks the group it appears under, Description gives the help text, and ReadOnly(true) blocks
 * editing in the grid. The class has no logic, validation or shared state. Whatever code fills
 * these properties and writes them back decides what the values mean.
 */
using DevExpress.Utils.Taskbar.Core;
using System.ComponentModel;

namespace GMTool.UI.Dock.UserTool.CharacAttributes
{
    /// <summary>
    /// ExpandableObjectConverter lets an instance of this class, shown as the value of another
    /// property, expand into its own child properties in the grid.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CharacExplainSS
    {
        #region 职业信息
        /// <summary>
        /// ReadOnly(true) only stops editing through the grid; the public setter still lets code
        /// assign the value.
        /// </summary>
        [Category("职业信息")]
        [Description("强制修改职业请在角色列表 选中角色 鼠标右键 转职")]
        [ReadOnly(true)]
        public string 职业 { get; set; }

        /// <summary>
        /// Grouping follows the Category string, not the region, so this property appears in a
        /// different group from 职业 above.
        /// </summary>
        [Category("CharacInfo")]
        [Description("")]
        public string 角色名 { get; set; }

        [Category("CharacInfo")]
        [Description("游戏角色唯一编号 相当于人的身份证\r\n不可修改")]
        [ReadOnly(true)]
        public string CID { get; set; }

        [Category("CharacInfo")]
        [Description("角色等级 不推荐修改")]
        public string Lev { get; set; }

        [Category("CharacInfo")]
        [Description("该角色的幸运值 有啥用?未知")]
        public string 幸运值 { get; set; }

        [Category("CharacInfo")]
        [Description("")]
        public string 虚弱 { get; set; }
        #endregion
        #region 左右槽
        /// <summary>
        /// Members without an explicit value count up from 未开启 = 0, so 左槽 = 1, 右槽 = 2 and 左右槽 = 3;
        /// an unset 左右槽 property therefore shows 未开启.
        /// </summary>
        public enum EquaSlotType
        {
            未开启 = 0,
            左槽,
            右槽,
            左右槽
        }

        [Category("左右槽")]
        [Description("")]
        public EquaSlotType 左右槽 { get; set; }
        #endregion
        #region 师徒系统
        [Category("师徒系统")]
        [Description("该角色的师傅\r\n不可修改")]
        [ReadOnly(true)]
        public string 师傅 { get; set; }

        [Category("师徒系统")]
        [Description("该角色的师傅\r\n不可修改")]
        [ReadOnly(true)]
        public string 经验 { get; set; }

        [Category("师徒系统")]
        [Description("\r\n不可修改")]
        [ReadOnly(true)]
        public string 拜师时间 { get; set; }

        [Category("师徒系统")]
        [Description("解除师徒关系的时间\r\n不可修改")]
        [ReadOnly(true)]
        public string 师徒解除时间 { get; set; }
        #endregion
        #region 公会
        [Category("公会信息")]
        [Description("该角色所在公会\r\n此处不可修改")]
        [ReadOnly(true)]
        public string 所属公会 { get; set; }

        [Category("公会信息")]
        [Description("该角色所在公会的唯一编号\r\n不可修改")]
        [ReadOnly(true)]
        public string GuildId { get; set; }

        /// <summary>
        /// The values are explicit, so reordering members leaves their numbers unchanged; a
        /// property of this type that was never set defaults to 新手 (0).
        /// </summary>
        public enum GuildLevel
        {
            新手 = 0,
            会长 = 1,
            副会长 = 2,
            优秀 = 3,
            普通 = 4,
        }

        [Category("公会信息")]
        [Description("该角色所在公会的职位")]
        public GuildLevel 职位 { get; set; }
        #endregion
        #region 疲劳
        /// <summary>
        /// Typing these as int makes the grid parse input as a number and reject text; the string
        /// properties accept any text.
        /// </summary>
        [Category("疲劳系统")]
        [Description("该角色的最大疲劳值")]
        public int 最大疲劳值 { get; set; }

        [Category("疲劳系统")]
        [Description("不可修改")]
        [ReadOnly(true)]
        public int 已用疲劳值 { get; set; }

        /// <summary>
        /// No code here keeps 剩余疲劳值 in step with 最大疲劳值 and 已用疲劳值; each is stored on its own.
        /// </summary>
        [Category("疲劳系统")]
        [Description("")]
        public int 剩余疲劳值 { get; set; }

        [Category("疲劳系统")]
        [Description("疲劳电池")]
        public string 疲劳电池充电 { get; set; }

        [Category("疲劳系统")]
        [Description("")]
        public string 疲劳成长Buff { get; set; }
        #endregion
        #region PVP竞技场
        /// <summary>
        /// Names start with an underscore because C# identifiers can't begin with a digit. Values
        /// count up from _10级 = 0: _1级 = 9, _1段 = 10, _10段 = 19, 至尊1 = 20, 至尊10 = 29, 达人 = 30, and
        /// 斗神 = 34.
        /// </summary>
        public enum PvpGrade
        {
            _10级 = 0,
            _9级,
            _8级,
            _7级,
            _6级,
            _5级,
            _4级,
            _3级,
            _2级,
            _1级,
            _1段,
            _2段,
            _3段,
            _4段,
            _5段,
            _6段,
            _7段,
            _8段,
            _9段,
            _10段,
            至尊1,
            至尊2,
            至尊3,
            至尊4,
            至尊5,
            至尊6,
            至尊7,
            至尊8,
            至尊9,
            至尊10,
            达人,
            名人,
            小霸王,
            霸王,
            斗神

        }
        /// <summary>
        /// The group shown is the Category text "PVF系统", whatever the surrounding region is called.
        /// </summary>
        [Category("PVF系统")]
        [Description("")]
        public PvpGrade 段位 { get; set; }

        [Category("PVF系统")]
        [Description("")]
        public int 胜利场次 { get; set; }

        [Category("PVF系统")]
        [Description("")]
        public int 失败场次 { get; set; }

        [Category("PVF系统")]
        [Description("")]
        public int 胜点 { get; set; }

        [Category("PVF系统")]
        [Description("不可修改")]
        [ReadOnly(true)]
        public int 平均攻击次数 { get; set; }

        [Category("PVF系统")]
        [Description("不可修改")]
        [ReadOnly(true)]
        public int 平均造成伤害 { get; set; }

        [Category("PVF系统")]
        [Description("具体用意不太清除")]
        [ReadOnly(true)]
        public int 平均技术 { get; set; }

        [Category("PVF系统")]
        [Description("不可修改")]
        [ReadOnly(true)]
        public string 上次对决时间 { get; set; }

        [Category("PVF系统")]
        [Description("不可修改")]
        [ReadOnly(true)]
        public string PVP累计时间 { get; set; }
        #endregion
        #region 其他信息
        /// <summary>
        /// With no Category attribute, the grid places this and the next five properties in its
        /// default group.
        /// </summary>
        [Description("玩家登录游戏后 累计的在线时长总和\r\n不可修改")]
        [ReadOnly(true)]
        public string 累计在线 { get; set; }

        [Description("该玩家最后一次在线时间\r\n不可修改")]
        [ReadOnly(true)]
        public string 最后在线 { get; set; }

        [Description("该玩家最后一次在线时所在的城镇编号，对应PVF城镇编号即可找出所在城镇的名称\r\n不可修改")]
        [ReadOnly(true)]
        public string 所在城镇 { get; set; }

        [Description("上一个所在城镇编号？？\r\n不可修改")]
        [ReadOnly(true)]
        public string 上一个城镇 { get; set; }

        [Description("该玩家最后一次进入的游戏副本编号，对应PVF副本编号即可找出所在副本的名称\r\n不可修改")]
        [ReadOnly(true)]
        public string 最后游戏副本 { get; set; }

        [Description("该玩家进入副本啪啪啪的次数总和\r\n不可修改")]
        [ReadOnly(true)]
        public string 副本进入次数 { get; set; }

        /// <summary>
        /// 金币余额 is an int and can be edited, while the other gold totals are read-only strings.
        /// </summary>
        [Category("黄金相关")]
        [Description("")]
        public int 金币余额 { get; set; }

        [Category("黄金相关")]
        [Description("该玩家交易金币的数额总和\r\n不可修改")]
        [ReadOnly(true)]
        public string 总交易金币 { get; set; }

        [Category("黄金相关")]
        [Description("我也不太明白具体意义 每日交易金币平均数？ 今日交易金币？ 还是什么？\r\n不可修改")]
        [ReadOnly(true)]
        public string 每日交易金币 { get; set; }

        /// <summary>
        /// SP总数 and SP余额 are independent fields; nothing here checks that the balance stays within
        /// the total.
        /// </summary>
        [Category("技能点")]
        [Description("")]
        public int SP总数 { get; set; }

        [Category("技能点")]
        [Description("")]
        public int SP余额 { get; set; }

        [Category("技能点")]
        [Description("")]
        public int QP余额 { get; set; }
        #endregion
    }
}
