using System;
using GMTool.UI.Exui.Grids;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A row of taiwan_cain_2nd.user_items (avatars and other account-bound items).</summary>
	[SugarTable("taiwan_cain_2nd.user_items")]
	public class User_Items : GridExData
	{
		// ui_id is numbered by the database (AUTO_INCREMENT); rows inserted with a chosen ui_id go through *_ItemsArray.
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int ui_id { get; set; }

		public int charac_no { get; set; }

		public int slot { get; set; }

		public int it_id { get; set; }

		public DateTime expire_date { get; set; }

		public int obtain_from { get; set; }

		public DateTime reg_date { get; set; }

		public string ipg_agency_no { get; set; }

		public byte ability_no { get; set; }

		public int stat { get; set; }

		public int clear_avatar_id { get; set; }

		public string to_ipg_agency_no { get; set; }

		public DateTime m_time { get; set; }

		public int hidden_option { get; set; }

		public byte item_lock_key { get; set; }

		/// <summary>Name of it_id in the code tables; not a column.</summary>
		[SugarColumn(IsIgnore = true)]
		public string ItemName { get { return AppCore.CurrentGameData?.GetMemoItem(it_id); } }
	}
}
