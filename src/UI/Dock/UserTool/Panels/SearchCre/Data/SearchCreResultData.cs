/*
 * Holds one search result: an account name and two integer cera values.
 */
namespace GMTool.UI.Dock.UserTool.Panels.SearchCre.Data
{
internal class SearchCreResultData
{
	public string accountname { get; set; }

	public int cera { get; set; }

	public int cera_point { get; set; }
}
}
