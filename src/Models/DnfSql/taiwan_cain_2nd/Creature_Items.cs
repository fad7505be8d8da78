using System;
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Exui.Grids;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A row of taiwan_cain_2nd.creature_items (pets and pet eggs).</summary>
	[SugarTable("taiwan_cain_2nd.creature_items")]
	public class Creature_Items : GridExData
	{
		// ui_id is numbered by the database (AUTO_INCREMENT); rows inserted with a chosen ui_id go through *_ItemsArray.
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public int slot { get; set; }

		public int it_id { get; set; }

		public DateTime expire_date { get; set; }

		public DateTime reg_date { get; set; }

		public bool stat { get; set; }

		public Creature_ItemsStyle creature_type { get; set; }

		public string name { get; set; }

		public int stomach { get; set; }

		public DateTime delete_date { get; set; }

		/// <summary>Name of it_id in the code tables; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string ItemName { get { return AppCore.CurrentGameData?.GetMemoItem(it_id); } }
	}
}
