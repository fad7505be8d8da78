using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	/// <summary>
	/// The inherited Postal columns are stored in cdk_item, with an identity key and a postal type
	/// added.
	/// </summary>
	[SugarTable("cdk_item")]
	public class CdkeyPostalItem : Models.DnfSql.taiwan_cain_2nd.Postal
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int Id { get; set; }

		public int ModelID { get; set; }

		public PostalStyle PostalType { get; set; }

		/// <summary>True when the item belongs to a template, false when to a generated code.</summary>
		public bool IsModel { get; set; }
	}
}
