using GMTool.Models.DnfSql.taiwan_cain_2nd;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt
{
	/// <summary>时装 tab: the character's user_items rows (avatars).</summary>
	public class AvatarItemsEx : CreItemsEx<User_Items>
	{
		public AvatarItemsEx()
		{
			this.BarDeleteCheckAvatarDatas.Caption = "删除选中时装";
		}
	}
}
