/*
 * Holds the slots of two creature blob regions in one list. Init appends the worn region's 61-byte
 * pieces first and the bag region's pieces after them. The getters split that list back apart at
 * index 3 and return raw bytes or hex for saving.
 */
using System.Collections.Generic;
using System.Linq;
using static GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data.BytesHelper;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data
{
    class CreEquipentInventoryData
    {
        internal List<ItemData> ItemDatas { get; set; }

        /// <summary>
        /// Worn bytes must be split first, because GetWornDatas and GetBagDatas treat the first
        /// three list entries as the worn slots. A worn region that splits into other than three
        /// pieces moves that boundary.
        /// </summary>
        public void Init(byte[] wornBytes, byte[] bagBytes)
        {
            var dataSplit = StrHelper.SplitAry(wornBytes, 61);
            ItemDatas = new List<ItemData>();

            foreach (var item in dataSplit)
            {
                ItemDatas.Add(new ItemData { Datas = item });

            }

            var dataSplit2 = StrHelper.SplitAry(bagBytes, 61);

            foreach (var item in dataSplit2)
            {
                ItemDatas.Add(new ItemData { Datas = item });


            }

        }



        /// <summary>
        /// 前三格
        /// </summary>
        public string GetSaveWornDatasStr
        {
            get
            {
                return ToHex(GetWornDatas());
            }
        }

        /// <summary>
        /// 前三个
        /// </summary>
        public byte[] GetWornDatas()
        {
            var byteList = new List<byte>();

            int cout = 0;
            foreach (var item in ItemDatas)
            {
                cout++;
                byteList.AddRange(item.Datas.ToList());

                if (cout == 3)
                {
                    break;
                }
            }

            // Drops the final byte of the joined slots, so three full 61-byte slots give 3 × 61 −
            // 1 = 182 bytes. An empty list makes this RemoveAt(-1) throw.
            byteList.RemoveAt(byteList.Count - 1);
            return byteList.ToArray();
        }


        /// <summary>
        /// 第四格起的所有格子
        /// </summary>
        public byte[] GetBagDatas()
        {
            var byteList = new List<byte>();
           
            for (int i = 3; i < ItemDatas.Count; i++)
            {
                byteList.AddRange(ItemDatas[i].Datas.ToList());

            }
            return byteList.ToArray();
        }

        /// <summary>
        /// 取得保存用的Bytes
        /// </summary>

        public string GetSaveBagDatasStr
        {
            get
            {
                return ToHex(GetBagDatas());
            }
        }



    }

}
