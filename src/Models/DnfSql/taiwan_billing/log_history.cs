using System;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_billing
{
	/// <summary>The columns log_purchase_history and log_point_history share, and what the purchase grid shows with them.</summary>
	public abstract class log_history : GMTool.UI.Exui.Grids.GridExData
	{
		private string characId;

		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int log_id { get; set; }

		public string account_id { get; set; }

		/// <summary>The character's name as the game keeps it (GBK in latin1); reads give the text.</summary>
		public string charac_id { get { return characId.Latin1ToGbkNew(); } set { characId = value; } }

		public int item_id { get; set; }

		public DateTime occ_date { get; set; }

		/// <summary>Filled by the join with d_taiwan.accounts; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string accountname { get; set; }

		/// <summary>The current balance, filled by the join with cash_cera_Search; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public int NowCre { get; set; }

		/// <summary>The shop item's name and item_id (the shop id) as the code tables know it; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string ItemNames => AppCore.CurrentGameData.ShopItems.TryGetValue(item_id, out GMTool_2021.PvfItem item) ? $"{item.ItemNameGrid}({item_id})" : item_id.ToString();

		[SugarColumn(IsIgnore = true)]
		public string occ_dateStr => occ_date.ToString("yyyy-MM-dd HH:mm:ss");
	}
}
