/*
 * Holds one row of account, character and money data, reading each value back out of a loosely
 * typed field. On every read, the character name is re-decoded through StrHelper.Latin1ToGbkNew
 * and the money is also offered as capitalized RMB text.
 */
using System.Diagnostics;
using GMTool;
using SqlSugar;

namespace GMTool.UI.Dock.UserTool.Panels.SearchGold
{
    internal class GoldData : GMTool.UI.Exui.Grids.GridExData
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private nint _id;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _accountName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private nint _characNo;

        /// <summary>
        /// Kept as object, and cast back to string only when read. The setter stores the text
        /// unchanged.
        /// </summary>
        private object _characName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private nint _money;

        public int m_id
        {
            get
            {
                return (int)_id;
            }
            set
            {
                _id = value;
            }
        }

        public string accountname
        {
            get
            {
                return (string)_accountName;
            }
            set
            {
                _accountName = value; 
            }
        }

        public int charac_no
        {
            get
            {
                return (int)_characNo;
            }
            set
            {
                _characNo = value;
            }
        }

        public string charac_name
        {
            get
            {
                // Decoding runs on every read, so the stored value stays as set. Assigning this
                // getter's result back to the property would have it decoded a second time on the
                // next read.
                return StrHelper.Latin1ToGbkNew((string)_characName);
            }
            set
            {
                _characName = value;
            }
        }

        public int money
        {
            get
            {
                return (int)_money;
            }
            set
            {
                _money = value;
            }
        }

        public string moneyCapitalize
        {
            get
            {
                // Built from money on each read. It has no setter, so it always follows the
                // current money value.
                return StrHelper.ChinaNum.ToRMB(money);
            }
        }
    }
}
