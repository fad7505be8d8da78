/*
 * Maps the online_send_setting table through SqlSugar to a timed mail grant. Each row holds a send
 * time of day, the last day it was sent, and two slots of title, text, count and DayPostalStyle.
 * Properties marked IsIgnore are not stored; they derive display text and the send decision from
 * SendTime, SendDay and the local clock. Each mail title and text has two properties over one
 * backing field: the ...Db one maps the column, and the other returns converted text.
 */
using GMTool.Models.DnfSql.Enums;
using DevExpressEx.Grids;
using Fenvevex.Win.Ext.Tip;
using System;
using System.ComponentModel.DataAnnotations;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
    /// <summary>
    /// 在线补偿发放设置
    /// </summary>
    [SugarTable("online_send_setting")]
    public partial class OnLineSendSetting : GridExData
    {
        /// <summary>
        /// Backing fields keep the raw column text, which the ...Db properties read and write.
        /// Only SendTitle1/2 and SendText1/2 convert it with Latin1ToGbkNew, and the setters
        /// store values unchanged.
        /// </summary>
        private String sendTitle1;
        private String sendText1;
        private String sendTitle2;
        private String sendText2;

        /// <summary>
        /// ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }

        /// <summary>
        /// 发放时间(只取时分秒)
        /// </summary>
        [Display(Name = "发放时间")]
        public DateTime SendTime { get; set; }

        [SugarColumn(IsIgnore = true)]
        [Display(Name = "发放时间")]
        public String SendTimeStr
        {
            // The 24-hour HH:mm:ss format drops the date part of SendTime, so a SendTime on any
            // day at 21:05 shows as 21:05:00.
            get { return SendTime.ToString("HH:mm:ss"); }
        }

        /// <summary>
        /// 最后一次已发放的日期
        /// </summary>
        [Display(Name = "已发放日期")]
        public DateTime SendDay { get; set; }

        /// <summary>
        /// 是否已达发放时间且尚未发放
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool IsReachSendTime
        {
            get
            {
                // Only the time-of-day parts are compared, and strictly: with SendTime at 08:00:00
                // the property is still false at exactly 08:00:00.
                if (SendTime.TimeOfDay < DateTime.Now.TimeOfDay)
                {
                    // In daily mode the result is true at most once per calendar day. With SendDay
                    // yesterday, SendTime 08:00 and now 09:00 it is true; once SendDay is set to
                    // today it stays false until after midnight. Otherwise only a SendDay at or
                    // before a fixed early date passes.
                    if (IsDayCycle)
                    {
                        return SendDay.Date < DateTime.Now.Date;
                    }
                    else
                        return SendDay.Date <= Convert.ToDateTime("1992-12-1 00:00:00").Date;//只有第一次时才为真
                }
                // Before the send time of day the answer is false, whatever SendDay or the mode
                // is.
                return false;
            }
        }       

        public int SendHeavenNumber { get; set; }

        public int Lev1 { get; set; }

        public int Lev2 { get; set; }

        /// <summary>
        /// 今日是否已发放
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        [Display(Name = "今日是否已发放")]
        public bool IsSend { get { return SendDay.Date == DateTime.Now.Date; } }

        /// <summary>
        /// 发放邮件标题
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public String SendTitle1 { get { return StrHelper.Latin1ToGbkNew(sendTitle1); } set { sendTitle1 = value; } }

        /// <summary>
        /// The column keeps the name SendTitle1, while the ignored SendTitle1 property reads the
        /// same field.
        /// </summary>
        [SugarColumn(ColumnName = "SendTitle1")]
        public String SendTitle1Db { get { return sendTitle1; } set { sendTitle1 = value; } }

        /// <summary>
        /// 发放邮件内容
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public String SendText1 { get { return StrHelper.Latin1ToGbkNew(sendText1); } set { sendText1 = value; } }

        [SugarColumn(ColumnName = "SendText1")]
        public String SendText1Db { get { return sendText1; } set { sendText1 = value; } }

        /// <summary>
        /// 发放邮件标题
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public String SendTitle2 { get { return StrHelper.Latin1ToGbkNew(sendTitle2); } set { sendTitle2 = value; } }

        [SugarColumn(ColumnName = "SendTitle2")]
        public String SendTitle2Db { get { return sendTitle2; } set { sendTitle2 = value; } }

        /// <summary>
        /// 发放邮件内容
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public String SendText2 { get { return StrHelper.Latin1ToGbkNew(sendText2); } set { sendText2 = value; } }

        /// <summary>
        /// Same pairing as the other three: the column is SendText2, shared with the ignored
        /// SendText2 property.
        /// </summary>
        [SugarColumn(ColumnName = "SendText2")]
        public String SendText2Db { get { return sendText2; } set { sendText2 = value; } }

        /// <summary>
        /// 发放方案
        /// </summary>
        [Display(Name = "发放方案")]
        public OnLineSendStyle SendStyle { get; set; }

        /// <summary>
        /// 发放比例
        /// </summary>
        public DayPostalStyle DayPostalStyle1 { get; set; }

        /// <summary>
        /// 发放数量1
        /// </summary>
        public int SendNumber1 { get; set; }

        /// <summary>
        /// 发放数量2
        /// </summary>
        public int SendNumber2 { get; set; }

        /// <summary>
        /// 发放比例
        /// </summary>
        public DayPostalStyle DayPostalStyle2 { get; set; }
    }
}
