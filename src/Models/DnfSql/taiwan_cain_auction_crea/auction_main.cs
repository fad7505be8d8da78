/*
 * Maps one row of the auction_main table to a plain SqlSugar entity. Each public property's name
 * is the column name, and reads and writes go straight through to a private backing field with no
 * checks or conversion. auction_id is the only column marked as primary key, so SqlSugar uses it
 * to locate the row for entity-based updates and deletes. Nullable types let a column carry SQL
 * NULL. The non-nullable ones (auction_id, owner_type, amplify_option, amplify_value, black_point,
 * roi_high_key, roi_low_key, seperate_upgrade) always hold a value and start at 0 on a new
 * instance. Nothing ties fields together, so any values can be set in any order.
 */
using System;
using System.Diagnostics;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_crea
{
    /// <summary>
    /// SugarTable binds the class to the table by this exact string, independent of the class name
    /// and namespace: renaming the class leaves the mapping unchanged, while changing the string
    /// points it at another table.
    /// </summary>
    [SugarTable("auction_main")]
    public class auction_main
    {
        /// <summary>
        /// Each backing field is hidden from the debugger's variable views, so an inspected
        /// instance shows only the column properties; the fields carry no SugarColumn attribute,
        /// and SqlSugar maps through the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _auctionId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _occTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _expireTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ownerId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ownerName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _ownerType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ownerNexonId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _buyerId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _buyerName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? _price;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long? _instantPrice;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _sealFlag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _itemId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _addInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _upgrade;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _amplifyOption;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _amplifyValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _sealCnt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _endurance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _extendInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _blackPoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _unitPrice;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _randomOption;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _roiHighKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _roiLowKey;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte _seperateUpgrade;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _itemGuid;

        /// <summary>
        /// As the sole key, auction_id must be set before an update or delete by entity; left unset
        /// it is 0, which then targets the row whose key is 0, if one exists. There is no
        /// IsIdentity here, so inserts write whatever value the caller supplied.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public long auction_id
        {
            get
            {
                return _auctionId;
            }
            set
            {
                _auctionId = value;
            }
        }

        /// <summary>
        /// Being a nullable DateTime, an unset occ_time is written as SQL NULL rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? occ_time
        {
            get
            {
                return _occTime;
            }
            set
            {
                _occTime = value;
            }
        }

        public int? expire_time
        {
            get
            {
                return _expireTime;
            }
            set
            {
                _expireTime = value;
            }
        }

        public int? owner_id
        {
            get
            {
                return _ownerId;
            }
            set
            {
                _ownerId = value;
            }
        }

        public string owner_name
        {
            get
            {
                return _ownerName;
            }
            set
            {
                _ownerName = value;
            }
        }

        /// <summary>
        /// Unlike owner_id and owner_name, owner_type is a non-nullable byte: it ranges 0 to 255,
        /// and a new instance writes 0 unless it is set.
        /// </summary>
        public byte owner_type
        {
            get
            {
                return _ownerType;
            }
            set
            {
                _ownerType = value;
            }
        }

        public string owner_nexon_id
        {
            get
            {
                return _ownerNexonId;
            }
            set
            {
                _ownerNexonId = value;
            }
        }

        public int? buyer_id
        {
            get
            {
                return _buyerId;
            }
            set
            {
                _buyerId = value;
            }
        }

        public string buyer_name
        {
            get
            {
                return _buyerName;
            }
            set
            {
                _buyerName = value;
            }
        }

        /// <summary>
        /// price and instant_price are long?, while unit_price further down is only int?, so a
        /// unit_price above 2,147,483,647 can't be held here even though price can.
        /// </summary>
        public long? price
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

        public long? instant_price
        {
            get
            {
                return _instantPrice;
            }
            set
            {
                _instantPrice = value;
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

        /// <summary>
        /// amplify_option and amplify_value are non-nullable, unlike the neighbouring upgrade and
        /// seal_cnt, so an entity built without setting them inserts 0 in both.
        /// </summary>
        public byte amplify_option
        {
            get
            {
                return _amplifyOption;
            }
            set
            {
                _amplifyOption = value;
            }
        }

        public int amplify_value
        {
            get
            {
                return _amplifyValue;
            }
            set
            {
                _amplifyValue = value;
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

        /// <summary>
        /// black_point is a non-nullable int, so it is 0 on a new instance until assigned.
        /// </summary>
        public int black_point
        {
            get
            {
                return _blackPoint;
            }
            set
            {
                _blackPoint = value;
            }
        }
        public int? unit_price
        {
            get
            {
                return _unitPrice;
            }
            set
            {
                _unitPrice = value;
            }
        }

        /// <summary>
        /// random_option is kept as an unparsed string; the class does no validation or splitting
        /// of its content.
        /// </summary>
        public string random_option
        {
            get
            {
                return _randomOption;
            }
            set
            {
                _randomOption = value;
            }
        }

        /// <summary>
        /// roi_high_key and roi_low_key are separate non-nullable columns of different widths (long
        /// and int); the class never combines them.
        /// </summary>
        public long roi_high_key
        {
            get
            {
                return _roiHighKey;
            }
            set
            {
                _roiHighKey = value;
            }
        }

        public int roi_low_key
        {
            get
            {
                return _roiLowKey;
            }
            set
            {
                _roiLowKey = value;
            }
        }

        public byte seperate_upgrade
        {
            get
            {
                return _seperateUpgrade;
            }
            set
            {
                _seperateUpgrade = value;
            }
        }

        /// <summary>
        /// The getter hands back the same array reference the setter stored, with no copy, so
        /// changing its bytes after assignment changes what this entity will write; a null array
        /// maps to SQL NULL.
        /// </summary>
        public byte[] item_guid
        {
            get
            {
                return _itemGuid;
            }
            set
            {
                _itemGuid = value;
            }
        }
    }
}
