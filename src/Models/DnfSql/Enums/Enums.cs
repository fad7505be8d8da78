namespace GMTool.Models.DnfSql.Enums
{
	/// <summary>
	/// Enter-key search of the account screen; stored as its number in gmtool_setting.
	/// </summary>
	public enum SearchUserType
	{
		账号,
		UID,
		IP,
		注册日期,
		在线用户,
		角色,
		CID,
		在线角色,
		UID查角色
	}

	public enum CreType
	{
		点券,
		代币券,
		SP,
		TP,
		QP技能点,
		胜点,
		疲劳值,
		胜利场次,
		失败场次
	}

	/// <summary>
	/// Values are taiwan_cain.charac_info.job.
	/// </summary>
	public enum CharacStyle
	{
		鬼剑士,
		格斗家_女,
		神枪手_男,
		魔法师_女,
		圣职者,
		神枪手_女,
		暗夜使者,
		格斗家_男,
		魔法师_男,
		暗黑武士,
		缔造者
	}

	public enum SearchAuctionGoldStyle
	{
		物品代码,
		角色名
	}

	/// <summary>Grade (add_info) of equipment put on the gold auction house: random or the top grade.</summary>
	public enum Auction_gold_AddStyle
	{
		品级随机,
		最上级
	}

	public enum PostalLogSearchType
	{
		收件人,
		发件人,
		指定代码,
		全部
	}

	public enum PostalLogTimeStyle
	{
		今天,
		昨天,
		一周内,
		一月内,
		全部
	}

	public enum GameItemStyle
	{
		在线福利,
		在线福利自定义,
		天选之人,
		天选之人自定义
	}

	public enum PostalStyle
	{
		普通邮件,
		时装邮件,
		宠物,
		宠物蛋
	}

	/// <summary>
	/// Values are taiwan_cain_2nd.creature_items.creature_type.
	/// </summary>
	public enum Creature_ItemsStyle
	{
		宠物,
		宠物蛋
	}

	public enum OnLineSendStyle
	{
		默认,
		自定义
	}

	public enum DayPostalStyle
	{
		全部发放,
		随机挑选
	}

	public enum CdkeyRecoveryStyle
	{
		不回收,
		回收
	}

	public enum CdkStateSearch
	{
		未使用,
		已使用,
		全部
	}

	public enum CdkSearchStyle
	{
		全部,
		CDK名称,
		CDK序列号,
		兑换角色名,
		兑换账号
	}

	public enum CreStyle
	{
		点券,
		代币券
	}

	public enum SearchCharacStyle
	{
		角色,
		账号,
		商城编号
	}

	public enum CreSearchRange
	{
		全服前20名,
		选中账号,
		大于等于此金额
	}

	public enum PvfItemStyle2
	{
		装备 = 1
	}

	public enum Amplify_optionStyle
	{
		无红字,
		力量,
		体力,
		精神,
		智力
	}
}

namespace GMTool.Models.DnfSql.GMTool_2021
{
	/// <summary>
	/// Stored in pvf_item.ItemType and in exported code-table files: keep the values.
	/// </summary>
	public enum PvfItemStyle
	{
		物品_道具,
		城镇,
		副本,
		商城
	}
}


namespace GMTool.Models.UI.Enums
{
	public enum CreNumberType
	{
		元
	}
}
