/*
 * Maps rows of the auction_manual_average_price table to a SqlSugar entity whose properties pass
 * values straight to private fields. Every column here is non-nullable, so a new instance holds 0
 * in each until set.
 */
using System.Diagnostics;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_crea
{
    [SugarTable("auction_manual_average_price")]
    public class auction_manual_average_price
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _no;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _itemId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _upgrade;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _averagePrice;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _isApply;

        /// <summary>
        /// IsIdentity marks no as generated by the database, so SqlSugar leaves it out of inserts
        /// and any value set beforehand is ignored; it identifies a row only once read back or
        /// returned from the insert.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public int no
        {
            get
            {
                return _no;
            }
            set
            {
                _no = value;
            }
        }

        public int item_id
        {
            get
            {
                return _itemId;
            }
            set
            {
                _itemId = value;
            }
        }

        public byte upgrade
        {
            get
            {
                return _upgrade;
            }
            set
            {
                _upgrade = value;
            }
        }

        public int average_price
        {
            get
            {
                return _averagePrice;
            }
            set
            {
                _averagePrice = value;
            }
        }

        /// <summary>
        /// is_apply is a byte, not a bool, so the class accepts any value from 0 to 255.
        /// </summary>
        public byte is_apply
        {
            get
            {
                return _isApply;
            }
            set
            {
                _isApply = value;
            }
        }
    }
}
