/*
 * Wraps one inventory region as a list of 61-byte slot records. Init cuts the raw bytes into
 * ItemData pieces, and ByteDatas joins the pieces back in the same order. Edits made through
 * ItemData therefore land in the bytes that get saved.
 */
using System.Collections.Generic;
using System.Linq;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data
{
    class InventoryData
    {
        /// <summary>
        /// 背包格子
        /// </summary>
        internal List<ItemData> ItemDatas { get; set; }

        /// <summary>
        /// Replaces the whole list on each call. ByteDatas throws a NullReferenceException if it is
        /// read before Init has run.
        /// </summary>
        internal void Init(byte[] bytes)
        {
            var dataSplit = StrHelper.SplitAry(bytes, 61);
            ItemDatas = new List<ItemData>();

            foreach (var item in dataSplit)
            {
                ItemDatas.Add(new ItemData { Datas = item });

            }
        }

        /// <summary>
        /// 取得保存用的Bytes
        /// </summary>

        public string GetSaveDatasStr
        {
            get
            {
                return BytesHelper.ToHex(ByteDatas);
            }
        }

        /// <summary>
        /// 取得保存用的Bytes
        /// </summary>
        public byte[] ByteDatas
        {
            get
            {
                var byteList = new List<byte>();

                foreach (var item in ItemDatas)
                {
                    byteList.AddRange(item.Datas.ToList());
               }
                return byteList.ToArray();
            }
        }
    }
}
