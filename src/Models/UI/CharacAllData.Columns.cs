namespace GMTool.Models.UI
{
	internal partial class CharacAllData
	{
		/// <summary>taiwan_cain.charac_info.delete_flag: the character is deleted.</summary>
		public bool delete_flag { get; set; }

		/// <summary>taiwan_login.login_account_3.login_status: the account is online.</summary>
		public bool login_status { get; set; }

		/// <summary>The row is checked in the character grid (not a column).</summary>
		public bool Checked { get; set; }
	}
}
