/*
 * Snapshots one character into the backup database. It reads the character's Inventory row and
 * writes a BackUps_Data header row, whose identity becomes the snapshot key. It then reads the
 * related rows: the inventory expansion, the account cargo, user items, creature items, received
 * postal and letters. Each is deep-copied into its Backups_* type and stamped with that key as
 * FromId. Reads come from three clients (game, account and backup) and every write goes to the
 * backup client. Any exception stops the run and is reported through both ShowStatus and ShowMsg.
 */
using DevExpress.XtraEditors;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.CharacGrids;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
    public partial class FormBackupsCharac : XtraForm
    {
        /// <summary>
        /// Runs on a worker thread from BtnBackups_Click and backs up only the row in
        /// Grid_B.CheckData, one character per call.
        /// </summary>
        private async Task BackupAsync()
        {
            try
            {
                CharacGridEx grid = Grid_B;
                // charData supplies charac_no, which keys the per-character tables, and UID, which
                // keys account_cargo.
                CharacAllData charData = grid.CheckData;
                List<Backups_charac_inven_expand> expandBackups = new List<Backups_charac_inven_expand>();
                List<Backups_account_cargo> cargoBackups = new List<Backups_account_cargo>();
                List<Backups_user_items> userItemBackups = new List<Backups_user_items>();
                List<Backups_creature_items> creatureBackups = new List<Backups_creature_items>();
                List<Backups_Postal> postalBackups = new List<Backups_Postal>();
                List<Backups_Letter> letterBackups = new List<Backups_Letter>();
                // The game tables are read from gameDb and account_cargo from accountDb, while
                // every backup row, header or detail, is written to backupDb.
                SqlSugarClient gameDb = AppCore.NowSql.Db(Database.taiwan_cain_2nd, null, true);
                SqlSugarClient backupDb = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                SqlSugarClient accountDb = AppCore.NowSql.Db(Database.taiwan_cain, null, true);
                // The header takes money, inventory, inventory_capacity, equipslot, creature and
                // creature_flag from this row, and takes name, job, level, grow_type and UID from
                // the grid row. DataTime is the local time of the backup.
                Inventory inventory = await gameDb.Queryable<Inventory>().Where<Inventory>((Inventory a) => a.charac_no == charData.charac_no).FirstAsync();
                BackUps_Data value = new BackUps_Data
                {
                    charac_name = charData.CharName,
                    charac_no = charData.charac_no,
                    creature = inventory.creature,
                    creature_flag = inventory.creature_flag,
                    DataTime = DateTime.Now,
                    equipslot = inventory.equipslot,
                    inventory = inventory.inventory,
                    money = inventory.money,
                    inventory_capacity = inventory.inventory_capacity,
                    job = charData.job,
                    lev = charData.lev,
                    grow_type = charData.grow_type,
                    UID = charData.UID
                };
                // The header is inserted first because its identity is needed as FromId on every
                // detail row. For example, if this returns 42, every copied item, mail and letter
                // row is stored with FromId 42.
                int id = await backupDb.Insertable(value).ExecuteReturnIdentityAsync();
                // At most one expansion row is taken per character.
                charac_inven_expand invenExpand = await gameDb.Queryable<charac_inven_expand>().Where<charac_inven_expand>((charac_inven_expand a) => a.charac_no == charData.charac_no).FirstAsync();
                if (invenExpand != null)
                {
                    Backups_charac_inven_expand expandBackup = DeepCopy<Backups_charac_inven_expand>(invenExpand);
                    expandBackup.FromId = id;
                    expandBackups.Add(expandBackup);
                }
                // Cargo is keyed by m_id equal to the character's UID rather than by charac_no, so
                // the account's shared storage is captured along with the character.
                account_cargo accountCargo = await accountDb.Queryable<account_cargo>().Where<account_cargo>((account_cargo a) => a.m_id == charData.UID).FirstAsync();
                if (accountCargo != null)
                {
                    Backups_account_cargo cargoBackup = DeepCopy<Backups_account_cargo>(accountCargo);
                    cargoBackup.FromId = id;
                    cargoBackups.Add(cargoBackup);
                }
                List<User_Items> userItems = await gameDb.Queryable<User_Items>().Where<User_Items>((User_Items a) => a.charac_no == charData.charac_no).ToListAsync();
                if (userItems != null)
                {
                    // Unlike the other copies, user items are deep-copied into an array; AddRange
                    // accepts it the same way.
                    Backups_user_items[] userItemCopies = DeepCopy<Backups_user_items[]>(userItems);
                    foreach (Backups_user_items item in userItemCopies)
                    {
                        item.FromId = id;
                    }
                    userItemBackups.AddRange(userItemCopies);
                }
                List<Creature_Items> creatureItems = await gameDb.Queryable<Creature_Items>().Where<Creature_Items>((Creature_Items a) => a.charac_no == charData.charac_no).ToListAsync();
                if (creatureItems != null)
                {
                    List<Backups_creature_items> creatureCopies = DeepCopy<List<Backups_creature_items>>(creatureItems);
                    foreach (Backups_creature_items item in creatureCopies)
                    {
                        item.FromId = id;
                    }
                    creatureBackups.AddRange(creatureCopies);
                }
                // Mail is chosen by receive_charac_no with no filter on the delete, avatar or
                // creature flags, so this takes more rows than ClonePostalAsync does.
                List<PostalSend> postals = await gameDb.Queryable<PostalSend>().Where<PostalSend>((PostalSend a) => a.receive_charac_no == charData.charac_no).ToListAsync();
                if (postals != null)
                {
                    List<Backups_Postal> postalCopies = DeepCopy<List<Backups_Postal>>(postals);
                    foreach (Backups_Postal postal in postalCopies)
                    {
                        postal.FromId = id;
                    }
                    postalBackups.AddRange(postalCopies);
                }
                List<Letter> letters = await gameDb.Queryable<Letter>().Where<Letter>((Letter a) => a.charac_no == charData.charac_no).ToListAsync();
                if (letters != null)
                {
                    List<Backups_Letter> letterCopies = DeepCopy<List<Backups_Letter>>(letters);
                    foreach (Backups_Letter letter in letterCopies)
                    {
                        letter.FromId = id;
                    }
                    letterBackups.AddRange(letterCopies);
                }
                // Detail inserts wait until every read has finished. A read that throws therefore
                // leaves only the header row written, and a table with nothing collected is
                // skipped.
                if (expandBackups.Count > 0)
                {
                    await backupDb.Insertable(expandBackups.ToArray()).ExecuteCommandAsync();
                }
                if (cargoBackups.Count > 0)
                {
                    await backupDb.Insertable(cargoBackups.ToArray()).ExecuteCommandAsync();
                }
                if (userItemBackups.Count > 0)
                {
                    await backupDb.Insertable(userItemBackups.ToArray()).ExecuteCommandAsync();
                }
                if (creatureBackups.Count > 0)
                {
                    await backupDb.Insertable(creatureBackups.ToArray()).ExecuteCommandAsync();
                }
                if (postalBackups.Count > 0)
                {
                    await backupDb.Insertable(postalBackups.ToArray()).ExecuteCommandAsync();
                }
                if (letterBackups.Count > 0)
                {
                    await backupDb.Insertable(letterBackups.ToArray()).ExecuteCommandAsync();
                }
                Console.WriteLine("完毕");
                AppCore.ShowMsg("", false, null);
            }
            catch (Exception ex)
            {
                // The error text goes both to the status line and to a message box owned by this
                // form.
                AppCore.ShowStatus("备份发生错误：" + ex.Message, false, null);
                AppCore.ShowMsg("备份发生错误：" + ex.Message, true, this);
            }
        }
    }
}
