using System;
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
	/// <summary>A mail row to send (taiwan_cain_2nd.postal), also kept as JSON inside CdkModel.Obj.</summary>
	[SugarTable("taiwan_cain_2nd.postal")]
	public class PostalSend : Postal, ICloneable
	{
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int postal_id { get; set; }

		/// <summary>What kind of mail this is; not a postal column.</summary>
		[SugarColumn(IsIgnore = true)]
		public PostalStyle PostalType { get; set; }

		/// <summary>
		/// Plain mail and pets: a mail marked Best is sent with unlimit_flag set; add_info is
		/// then left to the caller (PostalArrHelper only links a pet when Best is false).
		/// </summary>
		public void SetBest()
		{
			unlimit_flag = Best;
		}

		/// <summary>Outfit mail: the item is an avatar, linked to a user_items row through add_info.</summary>
		public void Set_avata_flag()
		{
			avata_flag = true;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
