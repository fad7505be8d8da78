/*
 * Restores a character's mail and pet items from a backup database into the game database, each
 * only when its checkbox is checked. Both methods read backup rows by FromId, delete the
 * character's current rows in the game database, and insert the backup rows as game entity types.
 * They use the form's shared restoreBackupDb, restoreGameDb and ShowWaitMessage, and return true
 * whenever they complete.
 */
using System;
using System.Collections.Generic;
using GMTool.Models.DnfSql.GMTool_2021;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SqlSugar;
using GMTool.UI.Dock.UserTool.DB;
using GMTool.Common;
using System.Linq.Expressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using GMTool.Models.DnfSql.taiwan_cain_2nd;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
    public partial class FormBackupsCharac : DevExpress.XtraEditors.XtraForm
    {
		private async Task<bool> RestorePostalAsync(uint cid, int fromId)
        {
            if (checkPostal.Checked)
			{
				ShowWaitMessage("正在克隆邮件....");
				List<Backups_Postal> postals = await restoreBackupDb.Queryable<Backups_Postal>().Where((Backups_Postal a) => a.FromId == fromId).ToListAsync();
				// A non-null but empty result still passes, so the character's existing mail is
				// cleared.
				if (postals != null)
				{
					await restoreGameDb.Deleteable<PostalSend>().Where((PostalSend a) => a.receive_charac_no == (int)cid).ExecuteCommandAsync();
					// Letters are deleted here even if the later letter query returns nothing.
					await restoreGameDb.Deleteable<Letter>().Where((Letter a) => a.charac_no == (int)cid).ExecuteCommandAsync();
					// DeepCopy turns the backup rows into a new list of the game table's type
					// before insertion.
					await restoreGameDb.Insertable<PostalSend>(DeepCopy<List<PostalSend>>(postals)).ExecuteCommandAsync();
					List<Backups_Letter> letters = await restoreBackupDb.Queryable<Backups_Letter>().Where((Backups_Letter a) => a.FromId == fromId).ToListAsync();
					if (letters != null)
					{
						await restoreGameDb.Insertable<Letter>(DeepCopy<List<Letter>>(letters)).ExecuteCommandAsync();
					}
				}
			}
			return true;
        }
		
		private async Task<bool> RestoreCreaturesAsync(uint cid, int fromId)
        {
            if (checkCre.Checked)
			{
				ShowWaitMessage("正在克隆宠物....");
				List<Backups_creature_items> creatures = await restoreBackupDb.Queryable<Backups_creature_items>().Where((Backups_creature_items a) => a.FromId == fromId).ToListAsync();
				if (creatures != null)
				{
					// Same pattern as mail: an empty backup still wipes the character's current
					// pet items.
					await restoreGameDb.Deleteable<Creature_Items>().Where((Creature_Items a) => a.charac_no == (int)cid).ExecuteCommandAsync();
					await restoreGameDb.Insertable<Creature_Items>(DeepCopy<List<Creature_Items>>(creatures)).ExecuteCommandAsync();
				}
			}
			return true;
        }
    }
}
