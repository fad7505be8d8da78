using System.Drawing;

namespace GMTool.UI
{
	/// <summary>
	/// Class names and icons; the icons are blank placeholders.
	/// </summary>
	internal static class Res
	{
		/// <summary>
		/// By job (the CharacStyle value), then grow_type: the captions of the 转职 menu.
		/// </summary>
		private static readonly string[][] GrowTypeNames =
		{
			new[] { "鬼剑士", "剑魂", "鬼泣", "狂战", "修罗" },
			new[] { "格斗家(女)", "气功师", "散打", "街霸", "柔道家" },
			new[] { "神枪手(男)", "漫游枪手", "枪炮师", "机械师", "弹药专家" },
			new[] { "魔法师(女)", "元素师", "召唤师", "战斗法师", "魔道学者" },
			new[] { "圣职者", "圣骑士", "蓝拳天使", "驱魔师", "复仇者" },
			new[] { "神枪手(女)", "漫游枪手", "枪炮师", "机械师", "弹药专家" },
			new[] { "暗夜使者", "刺客", "死灵术士" },
			new[] { "格斗家(男)", "气功师", "散打", "街霸", "柔道家" },
			new[] { "魔法师(男)", "元素爆破师", "冰冻之心" },
			new[] { "暗黑武士" },
			new[] { "缔造者" }
		};

		internal static Image LoggedInImage => null;

		internal static Image LoggedOutImage => null;

		internal static string GetCharGrowType(int job, int grow_type)
		{
			if (job < 0 || job >= GrowTypeNames.Length)
			{
				return job.ToString();
			}
			string[] names = GrowTypeNames[job];
			return grow_type >= 0 && grow_type < names.Length ? names[grow_type] : names[0];
		}

		internal static Image GetCharacJobImg(int job, bool isLogin)
		{
			return null;
		}
	}
}
