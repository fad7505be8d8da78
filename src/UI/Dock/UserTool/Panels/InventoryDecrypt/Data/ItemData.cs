/*
 * Exposes one 61-byte slot as typed grid properties that read and write fixed offsets of Datas.
 * Byte 0 is the type, bytes 1–4 ItemCode, 5 Upgrade, 6–9 ItemNum, 10 Endurance, 16 amplify_option
 * and 50 seperate_upgrade. Bytes that no property covers pass through unchanged when the slot is
 * joined back for saving.
 */
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums;
using GMTool.UI.Exui.Grids;

using System;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data
{
    internal class ItemData : GridExData
    {
        #region 具体字段
        internal byte[] Datas { get; set; }

        /// <summary>
        /// Returns null for an ItemTypeDecrypt.空白 slot, so blank rows show no name. Otherwise it
        /// looks up ItemCode in AppCore.CurrentGameData.ItemDatas and falls back to 未知物品 when the
        /// code is missing or maps to an empty name.
        /// </summary>
        public string ItemName
        {
            get
            {
                string result;


                if (this.ItemTypeGrid == ItemTypeDecrypt.空白)
                {
                    result = null;
                    return result;
                }

                if (AppCore.CurrentGameData.ItemDatas.ContainsKey(ItemCode))
                {
                    var itemName = AppCore.CurrentGameData.ItemDatas[ItemCode];

                    if (string.IsNullOrEmpty(itemName))
                    {
                        result = "未知物品";
                    }
                    else
                    {
                        result = itemName;
                    }
                }
                else
                {
                    result = "未知物品";
                }

                return result;

            }
        }


        /// <summary>
        /// 类型
        /// </summary>
        public byte ItemType
        {
            get
            {
                return Datas[0];
            }
            set
            {
                Datas[0] = value;
            }

        }

        /// <summary>
        /// 类型
        /// </summary>
        public ItemTypeDecrypt ItemTypeGrid
        {
            get
            {
                return (ItemTypeDecrypt)ItemType;
            }
            set
            {

                ItemType = (byte)value;
            }
        }

        /// <summary>
        /// 道具ID
        /// </summary>
        public int ItemCode
        {
            get
            {
                // BitConverter reads bytes 1–4 in the machine's byte order. On a little-endian
                // machine, bytes 01 00 00 00 give code 1.
                return BitConverter.ToInt32(Datas, 1);
            }
            set
            {
                // Datas is reassigned from Overwrite's result, so the slot may end up holding a
                // different array. The bounds 1 and 5 cover the same four bytes the getter reads.
                Datas = BytesHelper.Overwrite(Datas, BitConverter.GetBytes(value), 1, 5);
            }
        }

        /// <summary>
        /// 强化值
        /// </summary>
        public byte Upgrade
        {
            get
            {
                return Datas[5];
            }

            set
            {
                Datas[5] = value;
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public int ItemNum
        {
            get
            {
                return BitConverter.ToInt32(Datas, 6);
            }
            set
            {
                // Same pattern as ItemCode, applied to the four count bytes 6–9.
                Datas = BytesHelper.Overwrite(Datas, BitConverter.GetBytes(value), 6, 10);
            }
        }



        /// <summary>
        /// 耐久度
        /// </summary>
        public byte Endurance
        {
            get
            {
                return Datas[10];
            }
            set
            {
                Datas[10] = value;
            }
        }


        /// <summary>
        /// 增幅
        /// </summary>
        public byte amplify_option
        {
            get
            {
                return Datas[16];
            }
            set
            {
                Datas[16] = value;
            }
        }

        /// <summary>
        /// 增幅
        /// </summary>
        public Amplify_optionStyle Amplify_option_Style
        {
            get
            {
                // Casts the raw byte to Amplify_optionStyle without checking, so a byte with no
                // matching member still comes through as that numeric value.
                return (Amplify_optionStyle)amplify_option;
            }
            set
            {
                amplify_option = (byte)value;
            }
        }



        public byte seperate_upgrade
        {
            get
            {
                return Datas[50];
            }

            set
            {
                Datas[50] = value;
            }
        }

        #endregion

    }





}
