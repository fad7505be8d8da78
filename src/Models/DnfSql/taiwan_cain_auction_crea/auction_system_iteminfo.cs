/*
 * Maps rows of the auction_system_iteminfo table to a SqlSugar entity; each property reads and
 * writes its own private field with nothing in between. Unlike the other two auction tables here,
 * no property carries SugarColumn(IsPrimaryKey), so SqlSugar has no key column for this class.
 * Entity-based updates or deletes therefore need explicit conditions from the caller. Every column
 * is nullable, so a freshly constructed instance writes NULL to all of them.
 */
using System.Diagnostics;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_crea
{
    [SugarTable("auction_system_iteminfo")]
    public class auction_system_iteminfo
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _sysAuctionId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _probability;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _price;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _sealFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _itemId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _addInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _upgrade;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _sealCnt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _endurance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _extendInfo;

        /// <summary>
        /// sys_auction_id is nullable and carries no key attribute, so the class neither requires
        /// it nor treats it as a row identifier.
        /// </summary>
        public int? sys_auction_id
        {
            get
            {
                return _sysAuctionId;
            }
            set
            {
                _sysAuctionId = value;
            }
        }

        /// <summary>
        /// probability is a short?, ranging from -32,768 to 32,767; the class applies no bounds.
        /// </summary>
        public short? probability
        {
            get
            {
                return _probability;
            }
            set
            {
                _probability = value;
            }
        }

        /// <summary>
        /// This price is int?, narrower than the long? price in auction_main, so values above
        /// 2,147,483,647 can't be represented in this entity.
        /// </summary>
        public int? price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        public byte? seal_flag
        {
            get
            {
                return _sealFlag;
            }
            set
            {
                _sealFlag = value;
            }
        }

        public int? item_id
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

        public int? add_info
        {
            get
            {
                return _addInfo;
            }
            set
            {
                _addInfo = value;
            }
        }

        public byte? upgrade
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

        public byte? seal_cnt
        {
            get
            {
                return _sealCnt;
            }
            set
            {
                _sealCnt = value;
            }
        }

        /// <summary>
        /// endurance is a short?, as in auction_main, so values copied between the two classes need
        /// no conversion.
        /// </summary>
        public short? endurance
        {
            get
            {
                return _endurance;
            }
            set
            {
                _endurance = value;
            }
        }

        public int? extend_info
        {
            get
            {
                return _extendInfo;
            }
            set
            {
                _extendInfo = value;
            }
        }
    }
}
