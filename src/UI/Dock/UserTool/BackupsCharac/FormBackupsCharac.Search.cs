/*
 * Runs the form's search boxes and its initial load. Boxes A and B look up characters through
 * DnfCommon.SearchCharacsAsync and fill GridA and Grid_B, while box C queries BackUps_Data rows in
 * gmtool_2021 and fills characGridEx3. Each search can be started by its button or by Return, and
 * both paths mark AppCore busy until the awaited search ends. Results are bound through
 * BeginInvoke so the grid is changed on the UI thread. Load runs InitBackupTables on the thread
 * pool before revealing the tabs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.LogHelper;
using GMTool.Models.UI;
using SqlSugar;

namespace GMTool.UI.Dock.UserTool.BackupsCharac
{
	public partial class FormBackupsCharac : XtraForm
	{
		private void ShowCharacList()
		{
			GridA.Grid.DataSource = characList;
		}

		private void DisableBackup()
		{
			BtnBackups.Enabled = false;
		}

		private async void TextSearchC_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			AppCore.SetBusy(true);
			// SearchBackupsAsync runs on a pool thread here, which is why it binds its grid
			// through BeginInvoke rather than setting it directly.
			await Task.Run(new Func<Task<bool>>(SearchBackupsAsync));
			AppCore.SetBusy(false);
		}

		private async void TextSearchC_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				AppCore.SetBusy(true);
				await Task.Run(new Func<Task<bool>>(SearchBackupsAsync));
				AppCore.SetBusy(false);
			}
		}

		private async Task<bool> SearchBackupsAsync()
		{
			try
			{
				ISqlSugarClient sqlSugarClient = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.gmtool_2021, null, true);
				// Switching the session to latin1 lets each character of the converted search text
				// reach the server as a single byte, so it can match the stored bytes.
				sqlSugarClient.Ado.ExecuteCommand("set names latin1", new SugarParameter[0]);
				// Contains becomes a substring match on charac_name, which holds the name's GBK bytes.
				List<BackUps_Data> datas = await sqlSugarClient.Queryable<BackUps_Data>().Where((BackUps_Data a) => a.charac_name.Contains(TextSearchC.Text.GbkToLatin1New())).ToListAsync();
				// BeginInvoke only queues the binding, so true may be returned and the busy flag
				// cleared before the grid actually shows the rows.
				BeginInvoke((MethodInvoker)delegate
				{
					characGridEx3.Grid.DataSource = datas;
				});
				return true;
			}
			catch (Exception ex)
			{
				// On any failure the error text is shown, false is returned and characGridEx3
				// keeps its previous rows.
				AppCore.ShowMsg(ex.Message, true, null);
				return false;
			}
		}

		private async void FormBackupsCharac_Load(object sender, EventArgs e)
		{
			// The tab control stays hidden behind the progress panel until InitBackupTables finishes.
			await Task.Run((Func<Task>)InitBackupTables);
			progressPanel3.Visible = false;
			xtraTabControl1.Visible = true;
		}

		private async void TextSearchA_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Clearing first means a failed search leaves GridA empty instead of showing the
				// previous results.
				GridA.Grid.DataSource = null;
				AppCore.SetBusy(true);
				await SearchGridACharactersAsync();
				AppCore.SetBusy(false);
			}
		}

		private async void TextSearchA_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			GridA.Grid.DataSource = null;
			AppCore.SetBusy(true);
			await SearchGridACharactersAsync();
			AppCore.SetBusy(false);
		}

		private async Task SearchGridACharactersAsync()
		{
			try
			{
				// The box text is passed unchanged with SearchUserType.角色 and false; an exception
				// here skips the binding and leaves the grid cleared.
				List<CharacAllData> charDatas = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.角色, TextSearchA.Text, false);
				BeginInvoke((MethodInvoker)delegate
				{
					GridA.Grid.DataSource = charDatas;
				});
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}

		private async void TextSearchB_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Box B follows the same steps as box A but uses its own text box and Grid_B.
				Grid_B.Grid.DataSource = null;
				AppCore.SetBusy(true);
				await SearchGridBCharactersAsync();
				AppCore.SetBusy(false);
			}
		}

		private async void TextSearchB_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			Grid_B.Grid.DataSource = null;
			AppCore.SetBusy(true);
			await SearchGridBCharactersAsync();
			AppCore.SetBusy(false);
		}

		private async Task SearchGridBCharactersAsync()
		{
			try
			{
				List<CharacAllData> charDatas = await new DnfCommon(null).SearchCharacsAsync(SearchUserType.角色, TextSearchB.Text, false);
				BeginInvoke((MethodInvoker)delegate
				{
					Grid_B.Grid.DataSource = charDatas;
				});
			}
			catch (Exception ex)
			{
				AppCore.ShowMsg(ex.Message, true, null);
			}
		}
	}
}
