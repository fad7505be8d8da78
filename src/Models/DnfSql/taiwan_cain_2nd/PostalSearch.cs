/*
 * Read model for taiwan_cain_2nd.postal rows that turns the latin1-stored sender and character
 * names into GBK text and formats receive and occurrence times for display.
 */
using SqlSugar;

using System;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    [SugarTable("taiwan_cain_2nd.postal")]
    public class PostalSearch : Postal
    {
        private string characName;

        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int postal_id { get; set; }

        public string SendName
        {
            get
            {
                // A sender that decodes to "???" is shown as a fixed label; otherwise the decoded
                // name is returned.
                if (StrHelper.Latin1ToGbkNew(send_charac_name)?.Equals("???") ?? false)
                {
                    return "拍卖行?";
                }

                return StrHelper.Latin1ToGbkNew(send_charac_name);
            }
        }

        public string charac_name
        {
            get
            {
                // The raw stored value is kept and decoded on each read, so the setter takes the
                // latin1 form.
                string text = StrHelper.Latin1ToGbkNew(characName);
                return text;
            }
            set
            {
                characName = value;
            }
        }

        public string Receive_TimeGrid => receive_time.ToString("yyyy-MM-dd HH:mm:ss");

        public string Occ_TimeGrid => occ_time.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
