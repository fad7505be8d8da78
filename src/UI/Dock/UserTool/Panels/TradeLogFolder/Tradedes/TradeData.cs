/*
 * Wraps one split trade-log line and a separate date string as a trade row. Each property picks a
 * fixed position out of the stored array on every read. Nothing is parsed up front, so a missing
 * or malformed field only fails when its property is read. Type decides which of positions 4 and
 * 20 counts as the sending character and which as the receiving one. Dtime combines the date
 * string with the time field at position 3.
 */
using DevExpressEx.Grids;
using System;
using System.ComponentModel;
using System.Diagnostics;
using SqlSugar;


namespace GMTool.UI.Dock.UserTool.Panels.TradeLogFolder.Tradedes
{
    public class TradeData : GridExData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TradeStyle _type;
        /// <summary>
        /// Holds the constructor's string[]. Reads cast it to object[], which works through array
        /// covariance. Indices go up to 20, so every property needs an array with at least 21
        /// entries.
        /// </summary>
        private readonly object _fields;
        private readonly object _dateSeparators = new string[1]
        {
            "-"
        };
        private readonly object _time;
        /// <summary>
        /// Stores the array reference, not a copy, so later changes to arr show through the
        /// properties.
        /// </summary>
        public TradeData(TradeStyle style, string[] arr, string time)
        {
            Type = style;
            _fields = arr;
            _time = time;
        }

        [DisplayName("交易类型")]
        public TradeStyle Type
        {
            get
            {
                return _type;
            }
            // Type is public and settable, so changing it after construction swaps the sender and
            // receiver names.
            set
            {
                _type = value;
            }
        }

        public int Uid
        {
            get
            {
                return (((object[])_fields)[0]).ObjToInt();
            }
        }

        [DisplayName("支出方")]
        public string SendCharacName
        {
            get
            {
                string result;
                // For 收入 the sender's name sits at position 20 and the receiver's at 4. Otherwise
                // the roles swap, mirrored in CharacNameReceive.
                if (Type == TradeStyle.收入)
                {
                    result = (string)((object[])_fields)[20];
                }
                else
                {
                    result = (string)((object[])_fields)[4];
                }

                return result;
            }
        }

        public int SendCid
        {
            get
            {
                return (((object[])_fields)[5]).ObjToInt();
            }
        }

        [DisplayName("收入方IP")]
        public string IpReceive
        {
            get
            {
                return (string)((object[])_fields)[9];
            }
        }

        [DisplayName("支出方IP")]
        public string IpSend
        {
            get
            {
                return (string)((object[])_fields)[10];
            }
        }

        [DisplayName("物品名称")]
        public string ItemName
        {
            get
            {
                // Gives null when CurrentGameData is null. Otherwise it looks up the name for the
                // item code at position 15.
                return AppCore.CurrentGameData?.GetMemoItem(ItemCode);
            }
        }

        [DisplayName("物品代码")]
        public int ItemCode
        {
            get
            {
                return (((object[])_fields)[15]).ObjToInt();
            }
        }

        [DisplayName("物品数量")]
        public int ItemNumber
        {
            get
            {
                return (((object[])_fields)[17]).ObjToInt();
            }
        }

        public int UidReceive
        {
            get
            {
                return (((object[])_fields)[19]).ObjToInt();
            }
        }

        [DisplayName("收入方")]
        public string CharacNameReceive
        {
            get
            {
                string result;
                if (Type == TradeStyle.收入)
                {
                    result = (string)((object[])_fields)[4];
                }
                else
                {
                    result = (string)((object[])_fields)[20];
                }

                return result;
            }
        }

        [DisplayName("交易时间")]
        public string Dtime
        {
            get
            {
                try
                {
                    // Takes the first non-empty segment of _time split on '-'. Its first eight
                    // characters become the date.
                    string date = ((string)_time).Split((string[])_dateSeparators, StringSplitOptions.RemoveEmptyEntries)[0];
                    string time = (string)((object[])_fields)[3];
                    // Example: a date segment d1 to d8 and a time field t1 to t6 give
                    // "d1d2d3d4-d5d6-d7d8 t1t2:t3t4:t5t6". Characters beyond those are ignored.
                    return $"{date[0]}{date[1]}{date[2]}{date[3]}-{date[4]}{date[5]}-{date[6]}{date[7]} {time[0]}{time[1]}:{time[2]}{time[3]}:{time[4]}{time[5]}";
                }
                catch (Exception)
                {
                    // These inputs throw and end here as an empty string: a null _time or time
                    // field, a _time made only of separators, a date under eight characters, or a
                    // time under six.
                    return "";
                }
            }
        }

        [DisplayName("lev")]
        public int Lev
        {
            get
            {
                return (((object[])_fields)[6]).ObjToInt();
            }
        }
    }
}
