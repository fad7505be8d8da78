using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using System;
using System.Linq;

namespace GMTool.UI.Dock.SearchServerItems
{
	/// <summary>
	/// Counts one item code in a character's bag, a character's storage or an account's storage.
	/// Each blob is in the MySQL COMPRESS layout (4-byte length, then a zlib stream) and holds
	/// 61-byte slots as the bag screen reads them: [type][int32 code at 1] … [int32 number at 6].
	/// </summary>
	internal class SearchServerAllItemsHelper
	{
		public Inventory Inventory;

		public charac_inven_expand CharacCargo;

		public account_cargo AccountCargo;

		/// <summary>背包: the bag's slots start at byte 184.</summary>
		internal int CountInBag(int itemCode)
		{
			return CountItems(this.Inventory.inventory, 184, itemCode);
		}

		/// <summary>仓库: the storage's slots start at byte 1.</summary>
		internal int CountInCargo(int itemCode)
		{
			return CountItems(this.CharacCargo.cargo, 1, itemCode);
		}

		/// <summary>账号仓库: the storage's slots start at byte 1.</summary>
		internal int CountInAccountCargo(int itemCode)
		{
			return CountItems(this.AccountCargo.cargo, 1, itemCode);
		}

		/// <summary>
		/// Each non-empty slot holding the code counts its number, at least 1. A blob that does not
		/// unpack holds nothing that can be found, so it counts 0.
		/// </summary>
		private static int CountItems(byte[] blob, int firstSlot, int itemCode)
		{
			try
			{
				byte[] data = blob.Skip(4).ToArray().Decompress();
				int number = 0;
				for (int i = firstSlot; i + 61 <= data.Length; i += 61)
				{
					if (data[i] != 0 && BitConverter.ToInt32(data, i + 1) == itemCode)
					{
						number += Math.Max(1, BitConverter.ToInt32(data, i + 6));
					}
				}
				return number;
			}
			catch (Exception)
			{
				return 0;
			}
		}
	}
}
