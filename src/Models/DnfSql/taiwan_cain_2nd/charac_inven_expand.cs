/*
 * Maps one character's storage row keyed by charac_no; cargo, jewel and the switch, expand and
 * redeem columns are raw byte arrays with no decoding here, while current_equipslot is a string.
 */
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A row of taiwan_cain_2nd.charac_inven_expand: the character's own storage.</summary>
	[SugarTable("taiwan_cain_2nd.charac_inven_expand")]
	public class charac_inven_expand
	{
		[SugarColumn(IsPrimaryKey = true)]
		public int charac_no { get; set; }

		public byte[] cargo { get; set; }

		public int cargo_capacity { get; set; }

		public byte[] jewel { get; set; }

		public string current_equipslot { get; set; }

		public byte[] switch_equipslot { get; set; }

		public byte[] expand_equipslot { get; set; }

		public byte[] redeem_info { get; set; }
	}
}
