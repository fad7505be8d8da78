/*
 * Maps pvf_item rows through SqlSugar, each linking a game item code to its name, file path and
 * two type flags. ItemNameGrid converts the stored name with Latin1ToGbkNew. PostalType combines
 * that name with the type flags and FilePath to pick the mail kind for an item.
 */
using GMTool.Models.DnfSql.Enums;
using DevExpressEx.Grids;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
    /// <summary>
    /// 从pvf中解析出的游戏物品表。游戏物品ID和名称对应关系
    /// </summary>
    [SugarTable("pvf_item")]
    public class PvfItem : GridExData
    {
        /// <summary>
        /// 自增ID
        /// </summary>
        [SugarColumn(IsIdentity = true, IsPrimaryKey = true)]
        public int Id { get; set; }

        /// <summary>
        /// 物品名称
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public String ItemName { get; set; }

        /// <summary>
        /// 从sqlite数据库取出的黄框装备名
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public String SqliteName { get; set; }

        /// <summary>
        /// Not stored and recomputed on every read; PostalType may read it twice for one creature
        /// item.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public String ItemNameGrid { get { return StrHelper.Latin1ToGbkNew(ItemName); } }

        /// <summary>
        /// 游戏物品ID
        /// </summary>
        public int ItemCode { get; set; }

        /// <summary>
        /// 装备外显时要换成对应的装备ID(后转物品使用)
        /// </summary>
        public int ShopID { get; set; }

        /// <summary>
        /// 物品文件路径（通过该路径来判断邮件样式）
        /// </summary>
        [SugarColumn(IsNullable = true)]
        public String FilePath { get; set; }

        /// <summary>
        ///  物品类型
        /// </summary>
        public PvfItemStyle ItemType { get; set; }

        /// <summary>
        /// 道具是道具还是装备
        /// </summary>
        public PvfItemStyle2 ItemType2 { get; set; }

        /// <summary>
        /// 物品类型（道具或装备）
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public PostalStyle PostalType
        {
            get
            {
                // Only a 物品_道具 item marked 装备 with a non-empty path is examined further. A
                // creature path is checked first, so it wins even if the path also contains
                // avatar, and a name containing 蛋 makes it 宠物蛋.
                if (ItemType == PvfItemStyle.物品_道具 && ItemType2 == PvfItemStyle2.装备 && !String.IsNullOrEmpty(FilePath))
                {
                    // The prefix length guards Substring. Because of Length > lenth, a path equal
                    // to the bare prefix is not a 时装邮件.
                    int lenth = "equipment/character/".Length;

                    //宠物(蛋?还是宠物?)
                    if (FilePath.Contains("equipment/creature/"))
                        return String.IsNullOrEmpty(ItemNameGrid) ? PostalStyle.宠物 :
                            (ItemNameGrid.Contains("蛋") ? PostalStyle.宠物蛋 : PostalStyle.宠物);
                    //时装
                    else if (FilePath.Length > lenth && FilePath.Substring(0, lenth) == "equipment/character/" && FilePath.Contains("avatar"))
                        return PostalStyle.时装邮件;
                }
                // Every case not matched above, including an empty FilePath, is sent as 普通邮件.
                return PostalStyle.普通邮件;
            }
        }
    }
}
