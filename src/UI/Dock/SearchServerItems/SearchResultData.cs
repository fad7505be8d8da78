using DevExpressEx.Grids;

namespace GMTool.UI.Dock.SearchServerItems
{
	/// <summary>
	/// One holder found by the server-wide item search: a character (charac_no) or an account
	/// (m_id), and how many of the item it holds.
	/// </summary>
	public class SearchResultData : GridExData
	{
		private string characName;

		public string AccountName { get; set; }

		/// <summary>Set as read from charac_info (GBK carried in latin1), read decoded.</summary>
		public string CharacName
		{
			get
			{
				return this.characName.Latin1ToGbkNew();
			}
			set
			{
				this.characName = value;
			}
		}

		public int charac_no { get; set; }

		public int m_id { get; set; }

		public int Number { get; set; }
	}
}
