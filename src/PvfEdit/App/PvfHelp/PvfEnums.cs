namespace PvfEdit.App.PvfHelp
{
	/// <summary>
	/// Values are code pages.
	/// </summary>
	public enum EncodingType
	{
		TW = 950,

		CN = 936
	}

	public enum PvfAlgorithmEnum
	{
		Origin
	}
}
