/*
 * Holds one game account's fields as settable properties whose Category, Description and ReadOnly
 * attributes drive how a property grid groups, explains and locks them. The class only carries
 * values; it does no loading, checking or saving itself, so whatever fills and reads it decides
 * how the strings map to stored data. Most figures are strings, so the grid edits them as free
 * text with no numeric check here.
 */
namespace GMTool.UI.Dock.UserTool.CharacAttributes
{
    /// <summary>
    /// ExpandableObjectConverter lets an instance held as a property of another object be expanded
    /// in a property grid instead of being shown as one collapsed text value.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AccountExplainSS
    {
        /// <summary>
        /// Members take the implicit values 0 through 7, so 无 is 0 and 等级7 is 7; a new instance
        /// starts at 无 because an enum property defaults to 0.
        /// </summary>
        public enum GmGrade
        {
            无,
            等级1,
            等级2,
            等级3,
            等级4,
            等级5,
            等级6,
            等级7,
        }
        [System.ComponentModel.Category("GM设置"), System.ComponentModel.Description("是否设置为GM True为是 False为否 设置为GM可以在游戏里使用GM专用喇叭或使用更多GM功能")]
        public GmGrade 权限等级 { get; set; }

        /// <summary>
        /// This flag is a separate property from 权限等级 and is set independently, so an account can
        /// carry a grade while this flag is False.
        /// </summary>
        [System.ComponentModel.Category("GM设置"), System.ComponentModel.Description("True为GM账号 保存时按权限等级写入GM表 False则从GM表删除")]
        public bool 是否为GM { get; set; }

        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("游戏登录账号")]
        public string 游戏账号 { get; set; }

        /// <summary>
        /// ReadOnly only stops editing in the grid; the public setter still lets code assign the
        /// value.
        /// </summary>
        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("游戏账号唯一编号 \r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string UID { get; set; }

        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("")]
        public string 账号金库存款 { get; set; }

        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("")]
        public string 点券余额 { get; set; }

        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("")]
        public string 代币券余额 { get; set; }

        /// <summary>
        /// Stored as a string like the other figures here, so a non-numeric entry such as "abc" is
        /// accepted by this class unchanged.
        /// </summary>
        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("该账号允许创建的角色数量上限")]
        public string 角色数量上限 { get; set; }

        [System.ComponentModel.Category("Account"), System.ComponentModel.Description("")]
        public string 时装硬币 { get; set; }

        /// <summary>
        /// With no Category attribute, this and every property below it fall into the grid's
        /// default Misc group rather than the Account group.
        /// </summary>
        [System.ComponentModel.Description("不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 注册日期 { get; set; }

        [System.ComponentModel.Description("最后一次登录时间 \r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 上次登录 { get; set; }

        [System.ComponentModel.Description("最后一次登录IP \r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 登录IP { get; set; }

        [System.ComponentModel.Description("最后一次登录的 MAC/机器码 \r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 登录MAC { get; set; }

        [System.ComponentModel.Description("账号登录到游戏后 累计的在线时长\r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 累计在线 { get; set; }

        [System.ComponentModel.Description("账号登录到游戏后 累计的登录次数 未进入到仓库不计算在内 \r\n不可修改"), System.ComponentModel.ReadOnly(true)]
        public string 累计登录次数 { get; set; }

        [System.ComponentModel.Description(""), System.ComponentModel.ReadOnly(true)]
        public string 累计使用疲劳 { get; set; }

        [System.ComponentModel.Description("不知道干嘛的 知道的麻烦说下"), System.ComponentModel.ReadOnly(true)]
        public string 累计贸易中心 { get; set; }

        [System.ComponentModel.Description(""), System.ComponentModel.ReadOnly(true)]
        public string 今日累计在线 { get; set; }

        [System.ComponentModel.Description(""), System.ComponentModel.ReadOnly(true)]
        public string 今日登录次数 { get; set; }

        [System.ComponentModel.Description(""), System.ComponentModel.ReadOnly(true)]
        public string 今日使用疲劳 { get; set; }

        [System.ComponentModel.Description("不知道干嘛的 知道的麻烦说下"), System.ComponentModel.ReadOnly(true)]
        public string 今日贸易中心 { get; set; }

        [System.ComponentModel.Description(""), System.ComponentModel.ReadOnly(true)]
        public string 累计消费点券 { get; set; }

        [System.ComponentModel.Description("最后一次消费点券的时间"), System.ComponentModel.ReadOnly(true)]
        public string 消费点券时间 { get; set; }

        [System.ComponentModel.Description("从地图中获取的金币 怎么计算的不太清除 明白意思的可在GMTool交流群讨论"), System.ComponentModel.ReadOnly(true)]
        public string 地图获得金币 { get; set; }

        [System.ComponentModel.Description("每日贸易的金币 这个代表交易的金币总和？ 平均值？ 还是当天的贸易总数？ 有待考证 "), System.ComponentModel.ReadOnly(true)]
        public string 每日贸易金币 { get; set; }   
    }
}
