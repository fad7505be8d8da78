namespace PvfEdit.App.PvfHelp.MyHelper
{
    public static class ScriptEnums
    {
        /// <summary>Written into [rarity] as its number.</summary>
        public enum RarityStyle
        {
            白色,
            蓝色,
            紫色,
            粉色,
            传说,
            史诗
        }

        /// <summary>Written into [attach type] as its name.</summary>
        public enum AttachStyle
        {
            free,
            sealing,
            trade
        }
    }

    /// <summary>List folders looked up by item code; the name is the folder.</summary>
    public enum PvfLstHeader
    {
        equipment,
        stackable
    }
}
