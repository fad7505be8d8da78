using System.ComponentModel.DataAnnotations;

namespace GMTool.Models.DnfSql.GMTool_2021
{
    /// <summary>
    /// 在线补偿发放设置：发放选项（与设置窗口的勾选框同名）
    /// </summary>
    public partial class OnLineSendSetting
    {
        /// <summary>
        /// 每天重复发放
        /// </summary>
        [Display(Name = "每天重复发放")]
        public bool IsDayCycle { get; set; }

        /// <summary>
        /// 过滤假人
        /// </summary>
        [Display(Name = "过滤假人")]
        public bool CheckDummy { get; set; }

        /// <summary>
        /// 发放天选之人
        /// </summary>
        [Display(Name = "发放天选之人")]
        public bool IsSendHeaven { get; set; }

        /// <summary>
        /// 发放在线玩家
        /// </summary>
        [Display(Name = "发放在线玩家")]
        public bool IsSendOnLineCharacs { get; set; }
    }
}
