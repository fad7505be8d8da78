/*
 * Reads the cash-shop script etc/newcashshop.etc from the currently loaded pvf pack and turns it
 * into a flat list of shop entries. OpenShopFile walks the binary script as 5-byte tokens. Section
 * tokens decide which ShopData list receives the Int and String values that follow, and values
 * outside a recognised section are ignored. ShopData.GetDatas then cuts each list into fixed-width
 * records and keeps the first two values of each as shop index and item code. It wraps them as
 * PvfItem objects whose names are looked up through Item.ItemName. Both steps read the shared
 * AppCore.CurrentPvfPack, so a pack must be loaded before OpenShopFile is called.
 */
using GMTool.Models.DnfSql.GMTool_2021;
using PvfEdit.App.PvfHelp;
using MyHelper = PvfEdit.App.PvfHelp.MyHelper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GMTool.UI.Exui.SearchItemDataUI
{
    class ShopHelper
    {
        /// <summary>
        /// Replaced with a fresh ShopData each time the shop file is found, so values from an
        /// earlier call are not carried into a new result.
        /// </summary>
        ShopData etcData;
        /// <summary>
        /// Returns null when no pack is loaded, when the file is missing, or when any exception is
        /// thrown while parsing. Returns an empty list when the file has no data or fewer than 7
        /// bytes.
        /// </summary>
        public List<PvfItem> OpenShopFile()
        {
            try
            {
                if(AppCore.CurrentPvfPack==null)return null;
                PvfFile pvfFile = AppCore.CurrentPvfPack.GetFile("etc/newcashshop.etc");
                if (pvfFile == null) return null;
                etcData=new ShopData();
                // Data after the first two bytes is read as 5-byte tokens (one type byte plus a
                // 4-byte int), so 7 bytes is the smallest size that holds one token.
                if (pvfFile.Data != null && pvfFile.DataLen >= 7)
                {
                    // Tracks the section the parser is inside; it starts as Note so that values
                    // before the first recognised section header are dropped.
                    AddStyle items = AddStyle.Note;
                    // The bound DataLen - 4 keeps the 4-byte read at i + 1 inside the buffer: with
                    // DataLen 12, i takes 2 and 7, reading bytes 2-6 and then 7-11.
                    for (int i = 2; i < pvfFile.DataLen - 4; i += 5)
                    {
                        byte commandType = pvfFile.Data[i];
                        // The int is decoded for every token whatever its type; for Section tokens
                        // it is used as a string-table index.
                        int id = BitConverter.ToInt32(pvfFile.Data, i + 1);
                        ScriptType scriptType = (ScriptType)commandType;
                        switch (scriptType)
                        {
                            case ScriptType.CommandSeparator:
                                break;
                            case ScriptType.StringLinkIndex:
                                break;
                            case ScriptType.StringLink:
                                break;
                            case ScriptType.Int:
                                // Int values are appended to the current section's list in file
                                // order, and the record cutting in ShopData depends on that order.
                                switch (items)
                                {
                                    case AddStyle.Note:
                                        break;
                                    case AddStyle.item:
                                        etcData.ItemInts.Add(id);
                                        break;
                                    case AddStyle.Premium:
                                        etcData.PremiumInts.Add(id);
                                        break;
                                    case AddStyle.Package:
                                        etcData.PackageIns.Add(id);
                                        break;
                                    case AddStyle.Avatar:
                                        etcData.AvatarInits.Add(id);
                                        break;
                                    case AddStyle.Coint:
                                        etcData.CointIntits.Add(id);
                                        break;
                                    case AddStyle.AvatarCoint:
                                        etcData.AvatarCointInits.Add(id);
                                        break;
                                }
                                break;
                            case ScriptType.Section:
                                // Section names are compared exactly, brackets and case included;
                                // any other name switches back to Note so its values are skipped
                                // until the next recognised header.
                                string section = AppCore.CurrentPvfPack.Strtable.GetStringItem(id);
                                if (section == "[item]")
                                {
                                    items = AddStyle.item;
                                }
                                else if (section == "[premium]")
                                {
                                    items = AddStyle.Premium;

                                }
                                else if (section == "[package]")
                                {
                                    items = AddStyle.Package;
                                }
                                else if (section == "[avatar]")
                                {
                                    items = AddStyle.Avatar;
                                }
                                else if (section == "[coin]")
                                {
                                    items = AddStyle.Coint;
                                }
                                else if (section == "[avatar coin]")
                                {
                                    items = AddStyle.AvatarCoint;
                                }
                                else
                                {
                                    items = AddStyle.Note;

                                }

                                Console.WriteLine(section);
                                break;
                            // String tokens are stored like Int tokens, as their raw id and not as
                            // text, so each still fills one slot in the fixed-width records.
                            case ScriptType.String:
                                switch (items)
                                {
                                    case AddStyle.Note:
                                        break;
                                    case AddStyle.item:
                                        etcData.ItemInts.Add(id);
                                        break;
                                    case AddStyle.Premium:
                                        etcData.PremiumInts.Add(id);
                                        break;
                                    case AddStyle.Package:
                                        etcData.PackageIns.Add(id);
                                        break;
                                    case AddStyle.Avatar:
                                        etcData.AvatarInits.Add(id);
                                        break;
                                    case AddStyle.Coint:
                                        etcData.CointIntits.Add(id);
                                        break;
                                    case AddStyle.AvatarCoint:
                                        etcData.AvatarCointInits.Add(id);
                                        break;


                                }
                                break;

                        }
                        
                    }

                }
                // The collected lists are only cut into records here, inside the GetDatas getter.
                return etcData.GetDatas;
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Holds the raw values collected per section and the records cut from them; OpenShopFile
        /// fills the int lists before GetDatas is read.
        /// </summary>
        class ShopData
        {
            public List<int> ItemInts;
            /// <summary>
            /// Filled only by Init from the six int lists; starts empty.
            /// </summary>
            public List<Item> Items;
            public List<int> PremiumInts;
            public List<int> PackageIns { get; set; }
            public List<int> AvatarInits;
            public List<int> CointIntits;
            public List<int> AvatarCointInits;
            public ShopData()
            {
                Items = new List<Item>();
                ItemInts = new List<int>();
                PremiumInts = new List<int>();
                PackageIns = new List<int>();
                AvatarInits = new List<int>();
                CointIntits = new List<int>();
                AvatarCointInits = new List<int>();
            }
            /// <summary>
            /// Cuts the lists in a fixed order (item, premium, package, avatar, coin, avatar coin),
            /// so the output follows that order. Each call appends to Items again without clearing
            /// it.
            /// </summary>
            public void Init()
            {
                ItemSharpCut();
                PremiumSharpCut();
                PackageSharpCut();
                AvatarSharpCut();
                CointSharpCut();
                AvatarCointSharpCut();
            }
            /// <summary>
            /// Runs Init on every read, then maps each Item to a PvfItem tagged with the shop
            /// style; ItemName is evaluated here, so each entry triggers a pack lookup.
            /// </summary>
            public List<PvfItem> GetDatas
            {
                get
                {
                    Init();
                    List<PvfItem> pvfItems = new List<PvfItem>();
                    foreach (var item in Items)
                    {

                        pvfItems.Add(new PvfItem()
                        {
                           ShopID= item.Index,
                            ItemCode = item.ItemCode,
                            ItemName = item.ItemName,
                            ItemType = PvfItemStyle.商城

                        });

                    }
                    return pvfItems;
                }
            }

            /// <summary>
            /// Avatar coin records are 9 values wide. A trailing group with fewer than 9 values
            /// makes GetRange throw, and the empty catch drops it: with 20 values, groups start at
            /// 0 and 9 and the last 2 values are discarded.
            /// </summary>
            void AvatarCointSharpCut()
            {

                for (int i = 0; i < AvatarCointInits.Count; i += 9)
                    try
                    {
                        var li = AvatarCointInits.GetRange(i, 9);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }


            }

            /// <summary>
            /// Coin records are 9 values wide; only the first two, shop index and item code, are
            /// kept.
            /// </summary>
            void CointSharpCut()
            {

                for (int i = 0; i < CointIntits.Count; i += 9)
                    try
                    {
                        var li = CointIntits.GetRange(i, 9);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }


            }

            /// <summary>
            /// Avatar records are 12 values wide, so 24 values give two items starting at positions
            /// 0 and 12.
            /// </summary>
            void AvatarSharpCut()
            {
                for (int i = 0; i < AvatarInits.Count; i += 12)
                    try
                    {
                        var li = AvatarInits.GetRange(i, 12);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }
            }


            /// <summary>
            /// Package records are 10 values wide; an incomplete last group is skipped by the
            /// catch.
            /// </summary>
            void PackageSharpCut()
            {
                for (int i = 0; i < PackageIns.Count; i += 10)
                    try
                    {
                        var li = PackageIns.GetRange(i, 10);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }
            }

            /// <summary>
            /// Premium records use the same 9-value width as item records.
            /// </summary>
            void PremiumSharpCut()
            {
                for (int i = 0; i < PremiumInts.Count; i += 9)
                    try
                    {
                        var li = PremiumInts.GetRange(i, 9);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }
            }

            /// <summary>
            /// Item records are 9 values each, the first being the shop index and the second the
            /// item code.
            /// </summary>
            void ItemSharpCut()
            {
                for (int i = 0; i < ItemInts.Count; i += 9)
                    try
                    {
                        var li = ItemInts.GetRange(i, 9);
                        Items.Add(new Item()
                        {
                            Index = li[0],
                            ItemCode = li[1],
                        });
                    }
                    catch (Exception)
                    {
                    }
            }

            /// <summary>
            /// One shop entry: its index value from the file and its item code, with the display
            /// name looked up each time it is read.
            /// </summary>
            public class Item
            {
                public int Index { get; set; }
                public int ItemCode { get; set; }
                /// <summary>
                /// Looks the code up in the equipment list first and falls back to the stackable
                /// list. Returns null when no pack is loaded or neither list has the code;
                /// otherwise returns GetName for the path found.
                /// </summary>
                public string ItemName
                {
                    get
                    {
                        if (AppCore.CurrentPvfPack==null) return null;
                        string item = AppCore.CurrentPvfPack.ItemCodeGetPath(ItemCode, MyHelper.PvfLstHeader.equipment);
                        if (string.IsNullOrEmpty(item)) item = AppCore.CurrentPvfPack.ItemCodeGetPath(ItemCode, MyHelper.PvfLstHeader.stackable);
                        if (string.IsNullOrEmpty(item)) return null;
                        return AppCore.CurrentPvfPack.GetName(item, true);

                    }
                }
            }
        }
        /// <summary>
        /// Section modes for the parser; Note means values are ignored.
        /// </summary>
        private enum AddStyle
        {
            Note,
            item,
            Premium,
            Package,
            Avatar,
            Coint,
            AvatarCoint
        }



    }
}
