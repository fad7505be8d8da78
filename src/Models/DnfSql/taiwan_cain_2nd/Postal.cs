using System;
using GMTool.UI.Exui.Grids;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>
	/// The columns of a taiwan_cain_2nd.postal row, shared by the mail search, the mail sender, the
	/// local saved-mail list and the CDK item table.
	/// </summary>
	public class Postal : GridExData
	{
		public int letter_id { get; set; }

		public DateTime occ_time { get; set; }

		public int send_charac_no { get; set; }

		public string send_charac_name { get; set; }

		public int receive_charac_no { get; set; }

		public int item_id { get; set; }

		public int add_info { get; set; }

		public int endurance { get; set; }

		public int upgrade { get; set; }

		public int amplify_option { get; set; }

		public int amplify_value { get; set; }

		public int seperate_upgrade { get; set; }

		public int gold { get; set; }

		public DateTime receive_time { get; set; }

		public bool delete_flag { get; set; }

		public bool avata_flag { get; set; }

		public bool unlimit_flag { get; set; }

		public bool seal_flag { get; set; }

		public bool creature_flag { get; set; }

		/// <summary>Not a postal column; the local settings file stores it (via EntityService).</summary>
		[SugarColumn(IsIgnore = true)]
		public bool Best { get; set; }

		/// <summary>Display name of item_id, filled from the PVF item list.</summary>
		[SugarColumn(IsIgnore = true)]
		public string ItemName { get; set; }
	}
}
