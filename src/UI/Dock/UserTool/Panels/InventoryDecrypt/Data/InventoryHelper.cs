/*
 * Decodes a character's stored inventory blobs into editable InventoryData sections and writes
 * them back to the database. Callers set inventory, and optionally charac_inven_expand and
 * account_cargo, then run Decrypt, DecryptCargo or DecryptAccountCargo. Each of these strips a
 * 4-byte header, inflates the rest and hands fixed byte ranges to the section objects. Save
 * reverses this: it joins each section's slots, copies them to the same offsets, deflates,
 * prepends the 0x55 0x3B 0x00 0x00 header and updates the rows, then UpdateData writes the two
 * cargos. Save needs Decrypt to have run first, since uninitialised sections throw when joined.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Dock.UserTool.Panels.CharMails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data.BytesHelper;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data
{
    /// <summary>
    /// 背包解析辅助类
    /// </summary>
    class InventoryHelper
    {


        #region 当前类相关数据集
        /// <summary>
        /// Loaded row whose inventory, equipslot and creature blobs Decrypt reads and Save
        /// replaces. Its inventory_capacity picks the section size.
        /// </summary>
        internal Inventory inventory;

        internal List<User_Items> User_ItemsList;
        internal List<Creature_Items> CreatureItemsList;
        /// <summary>
        /// Either row may be null. The cargo decrypt methods then report a message and return
        /// false, and UpdateData skips that cargo.
        /// </summary>
        internal charac_inven_expand charac_inven_expand;
        internal account_cargo account_cargo;
        /// <summary>
        /// 角色背包
        /// </summary>
        internal InventoryData shortcutBarData = new InventoryData();

        /// <summary>
        /// 装备栏
        /// </summary>
        internal InventoryData equipmentData = new InventoryData();

        /// <summary>
        /// 消耗品栏
        /// </summary>
        internal InventoryData stackableData = new InventoryData();

        /// <summary>
        /// 材料
        /// </summary>
        internal InventoryData materialData = new InventoryData();
        /// <summary>
        /// 任务
        /// </summary>
        internal InventoryData questData = new InventoryData();

        /// <summary>
        /// 穿戴装备
        /// </summary>
        internal InventoryData equipSlot = new InventoryData();
        /// <summary>
        /// 副职业栏
        /// </summary>
        internal InventoryData skillSlot = new InventoryData();
        /// <summary>
        /// 上古卷轴
        /// </summary>
        internal CreEquipentInventoryData CreEquipentInventoryData = new CreEquipentInventoryData();

        /// <summary>
        /// 角色仓库
        /// </summary>
        internal InventoryData charEcargo = new InventoryData();

        /// <summary>
        /// 账号仓库
        /// </summary>
        internal InventoryData accEcargo = new InventoryData();

        internal bool SaveStatus = false;


        #endregion

        /// <summary>
        /// 背包解析
        /// </summary>
        public bool Decrypt()
        {
            // This local shadows the field. The blob's first 4 bytes are the header that Save
            // rewrites, so inflation starts at offset 4.
            var inventory = this.inventory.inventory;

            byte[] allInventory = BytesHelper.Inflate(BytesHelper.Slice(inventory, 4, inventory.Length));// 全背包数据（一解密）


            // Any inflated length other than 15189 is refused before slicing, so the fixed offsets
            // below only run against a blob of that size.
            if (allInventory.Length != 15189)
            {
                AppCore.ShowMsg("", true);
                return false;
            }

            try
            {
                byte[] shortcutBarItemData = BytesHelper.Slice(allInventory, 184, 366); // 角色背包数据

                // inventory_capacity 0, 8 and 16 give 1952, 2440 and 2928 bytes, which are 32, 40
                // and 48 times the 61-byte slot. Any other value keeps 1952.
                var capacity = 1952;
                switch (this.inventory.inventory_capacity)
                {

                    case 0:
                        capacity = 1952;
                        break;
                    case 8:
                        capacity = 2440;
                        break;
                    case 16:
                        capacity = 2928;
                        break;
                }

                // Section starts lie 2928 bytes apart whatever the capacity, so a smaller capacity
                // reads only the leading part of each section. Save writes back at these same
                // offsets.
                byte[] equipmentItemData = BytesHelper.Slice(allInventory, 550, capacity);
                byte[] stackableItemData = BytesHelper.Slice(allInventory, 3478, capacity);
                byte[] materialItemData = BytesHelper.Slice(allInventory, 6406, capacity);
                byte[] questItemData = BytesHelper.Slice(allInventory, 9334, capacity);
                // skillSlot follows the quest section in the blob even though the Init calls list
                // them in another order. Save copies quest to 9334 and skillSlot to 12262 to
                // match.
                byte[] skillSlotData = BytesHelper.Slice(allInventory, 12262, capacity);


                shortcutBarData.Init(shortcutBarItemData);
                equipmentData.Init(equipmentItemData);
                stackableData.Init(stackableItemData);
                materialData.Init(materialItemData);
                skillSlot.Init(skillSlotData);
                questData.Init(questItemData);





                byte[] inventoryEquipSlotData = this.inventory.equipslot;
                inventoryEquipSlotData = BytesHelper.Inflate(BytesHelper.Slice(inventoryEquipSlotData, 4, inventoryEquipSlotData.Length));
                // The equip-slot blob has its own header and compression. Its slots begin at byte
                // 1, and Save copies them back from byte 1 likewise.
                equipSlot.Init(BytesHelper.Slice(inventoryEquipSlotData, 1, 732));

                byte[] inventoryCreatureData = this.inventory.creature;
                inventoryCreatureData = BytesHelper.Inflate(BytesHelper.Slice(inventoryCreatureData, 4, inventoryCreatureData.Length));
                // The first Slice, from 6040, is passed as the worn bytes and the second, from 1,
                // as the bag bytes, matching CreEquipentInventoryData.Init's parameter order. Save
                // writes them back to the same two offsets.
                CreEquipentInventoryData.Init(BytesHelper.Slice(inventoryCreatureData, 6040, 183), BytesHelper.Slice(inventoryCreatureData, 1, 2989));
            }
            catch (Exception E)
            {
                AppCore.ShowMsg("背包解析发生错误 该角色的背包可能已经损坏！ Err:" + E.Message, true);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 角色仓库解析
        /// </summary>
        /// <returns></returns>
        public bool DecryptCargo()
        {
            try
            {
                if (charac_inven_expand != null && charac_inven_expand.cargo != null)
                {
                    byte[] bytes = BytesHelper.Inflate(BytesHelper.Slice(charac_inven_expand.cargo, 4, charac_inven_expand.cargo.Length));
                    // Takes cargo_capacity × 61 bytes after the first byte, one 61-byte slot per
                    // unit of capacity. For example, a capacity of 10 reads 610 bytes, giving 10
                    // slots.
                    bytes = BytesHelper.Slice(bytes, 1, (charac_inven_expand.cargo_capacity * 61));
                    charEcargo.Init(bytes);
                    return true;

                }
                // Reached when the row or its blob is null; the method then returns false.
                AppCore.ShowMsg("未选中角色仓库数据", true);
            }
            catch (Exception E)
            {
                AppCore.ShowMsg("角色仓库解析失败 Err:" + E.Message, true);
            }
            return false;
        }

        /// <summary>
        /// 账号仓库解密
        /// </summary>
        /// <returns></returns>
        public bool DecryptAccountCargo()
        {
            try
            {
                if (account_cargo != null && account_cargo.cargo != null)
                {
                    byte[] cargo = account_cargo.cargo;
                    cargo = BytesHelper.Inflate(BytesHelper.Slice(cargo, 4, cargo.Length));
                    // Same layout as the character cargo, sized by account_cargo.capacity.
                    cargo = BytesHelper.Slice(cargo, 1, (account_cargo.capacity * 61));
                    accEcargo.Init(cargo);
                    return true;

                }
                AppCore.ShowMsg("未选中账号仓库数据", true);
            }
            catch (Exception E)
            {
                AppCore.ShowMsg("账号仓库解密失败 Err:" + E.Message, true);
            }
            return false;
        }



        //背包初始化bytes
        private string GetEmptyInventoryHex()
        {
            string hex = "553B0000789CEDC1010D000000C2A0F74F6D0F071400000000000000000000000000009C1B3B550001";
            switch (this.inventory.inventory_capacity)
            {
                case 0:
                    hex = "553B0000789CEDC1010D000000C2A0F74F6D0F071400000000000000000000000000009C1B3B550001";
                    break;

                case 8:
                    hex = "553B0000789CEDC1010D000000C2A0F74F6D0F071400000000000000000000000000009C1B3B550001";
                    break;

                case 0x10:
                    hex = "553B0000789CEDC1010D000000C2A0F74F6D0F071400000000000000000000000000009C1B3B550001";
                    break;

                default:
                    break;
            }
            return hex;
        }


        /// <summary>
        /// Writes the two cargos back over the given connection, each in its own try, so one
        /// failing still lets the other run. The result is false if either failed. When a row is
        /// set, the matching DecryptCargo or DecryptAccountCargo must have filled its section, or
        /// ByteDatas throws and that cargo reports a failure.
        /// </summary>
        internal bool UpdateData(SqlSugar.SqlSugarClient db)
        {
            var saved = true;

            #region 保存角色 账号仓库
            if (this.charac_inven_expand != null)
            {

                try
                {
                    var bytes = charEcargo.ByteDatas;
                    // Starts from the row's current inflated blob, so bytes outside the copied
                    // slot range keep their stored values.
                    byte[] cargo = BytesHelper.Inflate(BytesHelper.Slice(charac_inven_expand.cargo, 4, charac_inven_expand.cargo.Length));

                    Array.Copy(bytes, 0, cargo, 1, bytes.Length);

                    cargo = BytesHelper.Deflate(cargo);

                    // Prepends the same 4-byte header that reading skips with Slice from offset 4.
                    List<byte> byteList = new List<byte> { 0x55, 0x3b, 0x0, 0x0 };

                    foreach (var item in cargo)
                    {
                        byteList.Add(item);
                    }

                    charac_inven_expand.cargo = byteList.ToArray();
                    db.Updateable(charac_inven_expand).ExecuteCommand();

                }
                catch (Exception E)
                {
                    AppCore.ShowMsg("角色仓库保存失败 Err:" + E.Message, true);
                    saved = false;
                }
            }


            try
            {
                if (this.account_cargo != null)
                {
                    var bytes = accEcargo.ByteDatas;
                    if (bytes != null || bytes.Length != 0)
                    {


                        byte[] cargo = BytesHelper.Inflate(BytesHelper.Slice(account_cargo.cargo, 4, account_cargo.cargo.Length));

                        Array.Copy(bytes, 0, cargo, 1, bytes.Length);

                        cargo = BytesHelper.Deflate(cargo);

                        List<byte> byteList = new List<byte> { 0x55, 0x3b, 0x0, 0x0 };

                        foreach (var item in cargo)
                        {
                            byteList.Add(item);
                        }


                        account_cargo.cargo = byteList.ToArray();
                        db.Updateable(account_cargo).ExecuteCommand();
                    }

                }
            }
            catch (Exception E)
            {
                AppCore.ShowMsg("账号仓库保存失败 Err:" + E.Message, true);
                saved = false;
            }
            #endregion




            return saved;
        }

        /// <summary>
        /// Prepends the 4-byte header 0x55 0x3B 0x00 0x00 to a deflated buffer. These are the same
        /// bytes that the inventory and cargo save paths add inline.
        /// </summary>
        private byte[] AddBlobHeader(byte[] bytes)
        {
            List<byte> byteList = new List<byte> { 0x55, 0x3b, 0x0, 0x0 };

            foreach (var item in bytes)
            {
                byteList.Add(item);
            }



            return byteList.ToArray();
        }



        /// <summary>
        /// Rebuilds the inventory, equipslot and creature blobs from the edited sections and stores
        /// them on the inventory entity. It then updates the item lists, the inventory row and the
        /// cargos through one taiwan_cain_2nd connection. Returns UpdateData's result, or false
        /// with a message if anything throws.
        /// </summary>
        public async Task<bool> Save()
        {
            try
            {
                #region 背包主要

                // The main inventory is rebuilt on a template rather than on the stored blob, so
                // only the ranges copied below carry data from the sections.
                var emptyBytes = BytesHelper.FromHex(GetEmptyInventoryHex());

                var allInventory1 = shortcutBarData.ByteDatas;
                var allInventory2 = equipmentData.ByteDatas;
                var allInventory3 = stackableData.ByteDatas;
                var allInventory4 = materialData.ByteDatas;
                var allInventory5 = skillSlot.ByteDatas;
                var allInventory6 = questData.ByteDatas;

                var inventory = emptyBytes; //所有背包数据（一层解密）
                inventory = BytesHelper.Inflate(BytesHelper.Slice(inventory, 4, inventory.Length));

                var bytes3 = allInventory1;
                // Offsets match those Decrypt sliced: the shortcut bar at 184, then the sections
                // from 550 in steps of 2928.
                Array.Copy(bytes3, 0, inventory, 184, bytes3.Length);


                bytes3 = allInventory2;
                Array.Copy(bytes3, 0, inventory, 550, bytes3.Length);


                bytes3 = allInventory3;
                Array.Copy(bytes3, 0, inventory, 3478, bytes3.Length);


                bytes3 = allInventory4;
                Array.Copy(bytes3, 0, inventory, 6406, bytes3.Length);




                bytes3 = allInventory6;
                Array.Copy(bytes3, 0, inventory, 9334, bytes3.Length);

                bytes3 = allInventory5;
                Array.Copy(bytes3, 0, inventory, 12262, bytes3.Length);


                // The deflated output plus the 4-byte header gives the stored format that Decrypt
                // reads.
                var inventory1 = BytesHelper.Deflate(inventory);//重新加密


                var byteList = new List<byte> { 0x55, 0x3b, 0x0, 0x0 };
                foreach (var item in inventory1)
                {
                    byteList.Add(item);
                }

                var allInventory = byteList.ToArray();

                #endregion

                #region 装备栏
                var allEquipSlot = this.inventory.equipslot;

                var equipBytes1 = equipSlot.ByteDatas;

                allEquipSlot = BytesHelper.Inflate(BytesHelper.Slice(allEquipSlot, 4, allEquipSlot.Length));

                bytes3 = equipBytes1;
                // Slots are copied from offset 1 into a buffer built from a fixed hex template,
                // matching Decrypt's Slice from offset 1.
                allEquipSlot = BytesHelper.FromHex("000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000");
                Array.Copy(bytes3, 0, allEquipSlot, 1, bytes3.Length);

                allEquipSlot = BytesHelper.Deflate(allEquipSlot);

                var equipBytes = AddBlobHeader(allEquipSlot);

                var creatureBytes = CreEquipentInventoryData.GetWornDatas();
                var petBytes = CreEquipentInventoryData.GetBagDatas();

                var allCreature = this.inventory.creature;

                // The creature blob, unlike the main inventory, is edited on its stored contents,
                // so bytes outside the two copied ranges keep their stored values.
                allCreature = BytesHelper.Inflate(BytesHelper.Slice(allCreature, 4, allCreature.Length));
                bytes3 = petBytes;
                Array.Copy(bytes3, 0, allCreature, 1, bytes3.Length);
                bytes3 = creatureBytes;
                // GetWornDatas returns 182 bytes for three full slots, so this copy covers offsets
                // 6040 to 6221. The byte after that keeps its stored value.
                Array.Copy(bytes3, 0, allCreature, 6040, bytes3.Length);
                allCreature = BytesHelper.Deflate(allCreature);
                var creatureBytes1 = AddBlobHeader(allCreature);

                #endregion



                var db = AppCore.NowSql.Db(Database.taiwan_cain_2nd);

                // The entity fields are set before any database call, so they hold the new blobs
                // even if an update below throws.
                this.inventory.inventory = allInventory;
                this.inventory.equipslot = equipBytes;
                this.inventory.creature = creatureBytes1;
                if (this.User_ItemsList != null && this.User_ItemsList.Count > 0)
                {
                    await db.Updateable(this.User_ItemsList).ExecuteCommandAsync();
                }


                if (this.CreatureItemsList != null && this.CreatureItemsList.Count > 0)
                {

                    await db.Updateable(this.CreatureItemsList).ExecuteCommandAsync();
                }
                // The inventory row is written after the item lists, and UpdateData then reuses
                // the same connection for the cargos.
                await db.Updateable(this.inventory).ExecuteCommandAsync();
                return this.UpdateData(db);
            }
            catch (Exception E)
            {
                AppCore.ShowMsg(E.Message, true);
                return false;
            }

        }

    }
}
