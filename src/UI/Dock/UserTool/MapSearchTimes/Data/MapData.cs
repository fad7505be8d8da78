using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GMTool.UI.Exui.Grids;

namespace GMTool.UI.Dock.UserTool.MapSearchTimes.Data
{
	/// <summary>
	/// A row of the clear-time query: taiwan_cain.charac_option.best_clear_time with the character and its account.
	/// <see cref="SplitByMap"/> turns it into one row per dungeon that matches <see cref="MapTimeSearchEx.Cmd"/>.
	/// best_clear_time is, like the game's other blobs, a 4-byte length and a zlib stream; inflated it is one
	/// 24-byte record per dungeon: the dungeon id, then the best clear times in seconds of 普通级, 冒险级, 王者级,
	/// 地狱级, 英雄级 (the order of <see cref="MapGrid"/>), each a little-endian int, 0 where not cleared.
	/// </summary>
	public class MapData : GridExData
	{
		private string characName;

		private int[] times = new int[5];

		public byte[] best_clear_time { get; set; }

		public int charac_no { get; set; }

		public string charac_name
		{
			get { return characName.Latin1ToGbkNew(); }
			set { characName = value; }
		}

		public int lev { get; set; }

		public int job { get; set; }

		public int grow_type { get; set; }

		public DateTime last_play_time { get; set; }

		public string accountname { get; set; }

		public int UID { get; set; }

		/// <summary>The dungeon of this row (set by <see cref="SplitByMap"/>).</summary>
		public int MapID { get; set; }

		public Image Img => UI.Res.GetCharacJobImg(job, false);

		public string JobStr => UI.Res.GetCharGrowType(job, grow_type);

		public string A1Str => TimeStr(0);

		public string A2Str => TimeStr(1);

		public string A3Str => TimeStr(2);

		public string A4Str => TimeStr(3);

		public string A5Str => TimeStr(4);

		public string PayTime => last_play_time.ToString("yyyy-MM-dd HH:mm:ss");

		private string TimeStr(int grid)
		{
			return times[grid] == 0 ? "" : $"{times[grid] / 60}分{times[grid] % 60}秒";
		}

		/// <summary>
		/// One row per dungeon of best_clear_time whose id is the searched one (any when -1) and whose time at the
		/// searched difficulty (at any difficulty for 所有难度) is within the searched seconds.
		/// </summary>
		public List<MapData> SplitByMap()
		{
			List<MapData> list = new List<MapData>();
			if (best_clear_time == null || best_clear_time.Length <= 4)
			{
				return list;
			}
			CmdMapTimeSearch cmd = MapTimeSearchEx.Forms.Cmd;
			byte[] data = best_clear_time.Skip(4).ToArray().Decompress();
			foreach (byte[] record in StrHelper.SplitAry(data, 24).Where(r => r.Length == 24))
			{
				int mapId = BitConverter.ToInt32(record, 0);
				int[] mapTimes = Enumerable.Range(0, 5).Select(i => BitConverter.ToInt32(record, 4 + i * 4)).ToArray();
				bool inTime = cmd.MapGridType == MapGrid.所有难度
					? mapTimes.Any(t => t > 0 && t <= cmd.Ss)
					: mapTimes[(int)cmd.MapGridType] > 0 && mapTimes[(int)cmd.MapGridType] <= cmd.Ss;
				if ((cmd.MapId == -1 || cmd.MapId == mapId) && inTime)
				{
					MapData map = (MapData)MemberwiseClone();
					map.MapID = mapId;
					map.times = mapTimes;
					map.best_clear_time = null;
					list.Add(map);
				}
			}
			return list;
		}
	}
}
