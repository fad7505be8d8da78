namespace GMTool.Models.DnfSql.Enums
{
	/// <summary>
	/// The tabs of the account screen, in order; the names are the tab captions.
	/// </summary>
	public enum XtraTabNames
	{
		发送邮件,
		批量邮件,
		邮件记录,
		通关时间,
		金币查询,
		点券查询,
		背包,
		停封列表
	}
}

namespace GMTool.UI.Dock.UserTool.Enums
{
	public enum DelePostalStyle
	{
		列表选中邮件,
		选中角色邮件,
		指定代码邮件,
		全服空邮件,
		全服邮件
	}
}

namespace GMTool.UI.Dock.UserTool.Panels.Enums
{
	public enum ArrPostalCharStyle
	{
		欲发送角色,
		角色列表选中角色,
		在线角色,
		全服角色
	}
}

namespace GMTool.UI.Dock.UserTool.CharacGrids
{
	public enum GridCharacStyle
	{
		角色列表
	}
}

namespace GMTool.UI.Dock.UserTool.Panels
{
	public enum SearchFrom
	{
		背包,
		仓库,
		邮件
	}
}

namespace GMTool.UI.Dock.UserTool.MapSearchTimes
{
	/// <summary>
	/// Names are the items of the difficulty box.
	/// </summary>
	public enum MapGrid
	{
		普通级,
		冒险级,
		王者级,
		地狱级,
		英雄级,
		所有难度
	}
}

namespace GMTool.UI.Dock.UserTool.Panels.TradeLogFolder.Tradedes
{
	public enum TradeStyle
	{
		收入,
		支出
	}
}

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums
{
	public enum GridStyle
	{
		快捷栏,
		装备,
		已穿戴,
		宠物装备,
		消耗品,
		材料,
		副职业,
		任务,
		角色仓库,
		账号仓库
	}
}
