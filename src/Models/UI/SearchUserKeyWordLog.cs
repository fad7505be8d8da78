/*
 * Holds one settable KeyWord string and nothing else.
 */
namespace GMTool.Models.UI
{
	internal class SearchUserKeyWordLog
	{
		public string KeyWord
		{
			get;
			set;
		}
	}
}
