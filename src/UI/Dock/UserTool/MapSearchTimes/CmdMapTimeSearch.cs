/*
 * Data holder carrying a map id, an Ss value and a MapGrid type.
 */
namespace GMTool.UI.Dock.UserTool.MapSearchTimes
{
    public class CmdMapTimeSearch
    {
        public CmdMapTimeSearch()
        {
        }
        public int MapId { get; set; }
        public int Ss { get; set; }
        public MapGrid MapGridType { get; set; }
    }
}
