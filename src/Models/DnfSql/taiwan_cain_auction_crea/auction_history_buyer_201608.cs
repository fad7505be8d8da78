/*
 * Maps rows of the auction_history_buyer_201608 table through SqlSugar into a plain data holder
 * with seven nullable values. Each property only reads and writes its own private backing field,
 * with no validation or conversion. No state is shared between members, and calls can come in any
 * order.
 */
using SqlSugar;
using System;
using System.Diagnostics;

namespace GMTool.Models.DnfSql.taiwan_cain_auction_crea
{
	/// <summary>
	/// The attribute fixes the table name, so renaming the class does not change which table
	/// SqlSugar queries.
	/// </summary>
	[SugarTable("auction_history_buyer_201608")]
	public class auction_history_buyer_201608
	{
		/// <summary>
		/// Hiding the backing fields from the debugger shows each value once, through its public
		/// property, when an instance is inspected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long? _auctionId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _occTime;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _preBuyerId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _buyerId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _prePrice;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _price;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _preBuyerPostalId;

		/// <summary>
		/// Without column attributes, SqlSugar uses these snake_case property names as column
		/// names, so renaming one breaks its mapping. Because every type is nullable, a null column
		/// reads back as null rather than zero.
		/// </summary>
		public long? auction_id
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

		public int? pre_buyer_id
		{
			get
			{
				return _preBuyerId;
			}
			set
			{
				_preBuyerId = value;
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

		public int? pre_price
		{
			get
			{
				return _prePrice;
			}
			set
			{
				_prePrice = value;
			}
		}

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

		public int? pre_buyer_postal_id
		{
			get
			{
				return _preBuyerPostalId;
			}
			set
			{
				_preBuyerPostalId = value;
			}
		}
	}
}
