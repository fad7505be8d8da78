namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums
{
	/// <summary>
	/// The first byte of an inventory slot (61 bytes): the kind of item the slot holds, 0 when it is empty.
	/// </summary>
	public enum ItemTypeDecrypt
	{
		空白 = 0,
		装备 = 1,
		消耗品 = 2,
		材料 = 3,
		任务 = 4,
		宠物 = 5,
		宠物装备 = 6,
		宠物消耗品 = 7,
		副职业 = 10
	}
}
