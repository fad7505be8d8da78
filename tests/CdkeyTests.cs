/*
 * Drives the CDKey screen, added to the main form, through its private controls and checks the
 * results in gmtool_2021.cdk_model. Get reads any instance field, or else a property, by
 * reflection. When answers a modal form from within its message loop, as Gx.When does, but it
 * returns no handle and disposes its own timer. The helpers build on one another: MakeTemplate
 * fills the template dialog and the item picker, Generate makes CDKs from a checked template,
 * Search fills the three search editors and presses search, and FiveCdks combines them. Template
 * names end in six random hex characters, and names compared in SQL go through GbkToLatin1New.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.UI.Dock.CdkeyFolder;
using GMTool.UI.Dock.CdkeyFolder.Recovery;
using GMTool.UI.Exui.SearchItemDataUI;
using Xunit;

namespace GMTool.Tests
{
	/// <summary>CDKey (J70–J80) on templates the tests make.</summary>
	public class CdkeyTests
	{
		private static T Get<T>(object o, string name)
		{
			BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
			FieldInfo field = o.GetType().GetField(name, any);
			// A field is preferred over a property of the same name. When neither exists,
			// GetProperty gives null and the call throws NullReferenceException.
			return (T)(field != null ? field.GetValue(o) : o.GetType().GetProperty(name, any).GetValue(o));
		}

		/// <summary>Once a form of type T shows, runs act on it.</summary>
		private static void When<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Any visible form of type T counts, so only one form of a given type should be
				// awaited at a time.
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form != null)
				{
					// Disposing stops the timer before act runs, so a nested ShowDialog inside act
					// cannot set off this handler again.
					timer.Dispose();
					act(form);
				}
			};
			// Nothing is returned, so the timer keeps polling until a matching form appears.
			timer.Start();
		}

		/// <summary>The CDKey screen in the main window, loaded.</summary>
		private static DockCdkeyEx Dock()
		{
			Session.Login();
			DockCdkeyEx dock = new DockCdkeyEx { Dock = DockStyle.Fill };
			AppCore.MainForm.Controls.Add(dock);
			dock.BringToFront();
			// The template grid must be bound and the screen enabled before any test acts on it.
			Ui.Until(() => Grid(dock, "GridCdkModel").Grid.DataSource != null && dock.Enabled);
			return dock;
		}

		private static GridEx<CdkModel> Grid(DockCdkeyEx dock, string name)
		{
			return Get<GridEx<CdkModel>>(dock, name);
		}

		/// <summary>Clicks a bar item (answering message boxes with Yes) and waits until the screen is free again.</summary>
		private static List<string> Click(DockCdkeyEx dock, string item)
		{
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
			{
				Get<BarItem>(dock, item).PerformClick();
				// Enabled again means the work has ended. A single open form means every dialog
				// the work opened is closed, not only the message boxes.
				Ui.Until(() => dock.Enabled);
				Ui.Until(() => Application.OpenForms.Count == 1);
				// The list is taken before the using block disposes boxes.
				return boxes.Texts;
			}
		}

		/// <summary>添加模板 with 100 cera, 5000 gold and two items picked in the item picker.</summary>
		private static CdkModel MakeTemplate(DockCdkeyEx dock, string name)
		{
			// Armed before the click at the end, which opens the dialog modally, so everything in
			// this callback runs inside that dialog.
			When<FormAddCdkModel>(form =>
			{
				Ui.Find<TextEdit>(form, t => t.Name == "cdkeyName").Text = name;
				Ui.Find<TextEdit>(form, t => t.Name == "creNumber").Text = "100";
				Ui.Find<TextEdit>(form, t => t.Name == "MoneyNumber").Text = "5000";
				foreach (int code in new[] { 3037, 3038 })
				{
					// The picker is modal too, so its timer is armed before each BarAddPostalItem
					// click. Item codes 3037 and 3038 go in, one per round.
					When<FormSelectPostalItem>(pick =>
					{
						Get<TextEdit>(pick, "item_id").Text = code.ToString();
						Get<SimpleButton>(pick, "BtnAddPostalItem").PerformClick();
					});
					Get<BarItem>(form, "BarAddPostalItem").PerformClick();
				}
				Get<SimpleButton>(form, "BtnSave").PerformClick();
			});
			Get<BarItem>(dock, "BarAddMoedlCheckRows").PerformClick();
			// Single throws unless exactly one template has the name, which the random suffix
			// brings about.
			return Grid(dock, "GridCdkModel").GetAllDatas().Single(m => m.CdkName == name);
		}

		/// <summary>Generates count CDKs from the template (closing the export dialog that follows).</summary>
		private static void Generate(DockCdkeyEx dock, CdkModel template, int count)
		{
			// Only checked templates are used. The template is unchecked afterwards, so later
			// clicks do not pick it up again.
			template.Checked = true;
			Get<BarEditItem>(dock, "textWriteCdkNumber").EditValue = count.ToString();
			// Generating opens an export dialog, which is closed without use.
			When<FormExtractCdkey>(form => form.Close());
			Click(dock, "BarWriteCdkStart");
			template.Checked = false;
		}

		private static List<CdkModel> Search(DockCdkeyEx dock, CdkSearchStyle style, string keyWord, CdkStateSearch state = CdkStateSearch.全部)
		{
			Get<BarEditItem>(dock, "ComSearcyCdkStyle").EditValue = style.ToString();
			Get<BarEditItem>(dock, "ComCdkStateSearch").EditValue = state.ToString();
			Get<BarEditItem>(dock, "TextSearchCdkKeyWord").EditValue = keyWord;
			// Cleared so that the condition below sees only the result of this search.
			Grid(dock, "GridSearchCdkeys").Grid.DataSource = null;
			Get<BarItem>(dock, "BtnSearchCdkKey").PerformClick();
			Ui.Until(() => Grid(dock, "GridSearchCdkeys").Grid.DataSource != null && dock.Enabled);
			return Grid(dock, "GridSearchCdkeys").GetAllDatas();
		}

		/// <summary>A template with five unused CDKs, listed in the 查询 grid.</summary>
		private static List<CdkModel> FiveCdks(DockCdkeyEx dock, string name)
		{
			Generate(dock, MakeTemplate(dock, name), 5);
			return Search(dock, CdkSearchStyle.CDK名称, name, CdkStateSearch.未使用);
		}

		private static string Name()
		{
			return "测试礼包" + Guid.NewGuid().ToString("N").Substring(0, 6);
		}

		[Fact]
		public void TemplateIsMadeWithCeraGoldAndTwoItemsAndEdited()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				CdkModel template = MakeTemplate(dock, name);
				// IsModel 1 marks the template row, and Cre 100, Money 5000 and two items are
				// stored as entered.
				Assert.Equal("1|100|5000|2", Session.Scalar("select concat(IsModel,'|',Cre,'|',Money,'|',ItemsCount) from gmtool_2021.cdk_model where ModelId=@p0", template.ModelId));
				Assert.Equal(new[] { 3037, 3038 }, template.ToItems().Select(i => i.item_id));
				// CdkName is stored in Latin1 form and converted back for the comparison.
				Assert.Equal(name, Session.Scalar("select CdkName from gmtool_2021.cdk_model where ModelId=@p0", template.ModelId).ToString().Latin1ToGbkNew());

				// Editing acts on the focused row, so focus is moved to the template's index in
				// the grid.
				Grid(dock, "GridCdkModel").View.FocusedRowHandle = Grid(dock, "GridCdkModel").GetAllDatas().IndexOf(template);
				When<FormAddCdkModel>(form =>
				{
					Ui.Find<TextEdit>(form, t => t.Name == "creNumber").Text = "300";
					Get<SimpleButton>(form, "BtnSave").PerformClick();
				});
				Get<BarItem>(dock, "BarEditModelRow").PerformClick();
				Assert.Equal(300, Convert.ToInt32(Session.Scalar("select Cre from gmtool_2021.cdk_model where ModelId=@p0", template.ModelId)));
			}
		}

		[Fact]
		public void ATemplateTheDatabaseRefusesLeavesTheWindowNotBusy()
		{
			using (DockCdkeyEx dock = Dock())
			using (MessageBoxes boxes = new MessageBoxes())
			{
				When<FormAddCdkModel>(form =>
				{
					// A name of 201 characters, which the database refuses; the error text names
					// the column.
					Ui.Find<TextEdit>(form, t => t.Name == "cdkeyName").Text = new string('x', 201);
					Get<SimpleButton>(form, "BtnSave").PerformClick();
					// This condition runs inside the dialog until the error appears. The dialog is
					// then closed so that the add click returns.
					Ui.Until(() => boxes.Texts.Count > 0);
					form.Close();
				});
				Get<BarItem>(dock, "BarAddMoedlCheckRows").PerformClick();
				Assert.Contains("CdkName", boxes.Texts.Single());
				// Even after the failure, the main form's wait cursor must be off.
				Assert.False(AppCore.MainForm.UseWaitCursor);
			}
		}

		[Fact]
		public void TemplatesAreFoundByName()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				MakeTemplate(dock, name);
				// Empties the grid, so the result bound afterwards comes from the name search.
				Grid(dock, "GridCdkModel").SetDatas(null);
				Get<BarEditItem>(dock, "BarEditMoedlCheckRows").EditValue = name;
				// The handler is private, so it is invoked by reflection with a null sender and
				// null arguments.
				dock.GetType().GetMethod("BarEditMoedlCheckRows_ButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dock, new object[] { null, null });
				Ui.Until(() => Grid(dock, "GridCdkModel").Grid.DataSource != null && dock.Enabled);
				Assert.Equal(name, Grid(dock, "GridCdkModel").GetAllDatas().Single().CdkName);
			}
		}

		[Fact]
		public void TemplateIsDeletedAfterCdksWereMadeFromIt()
		{
			using (DockCdkeyEx dock = Dock())
			{
				CdkModel template = MakeTemplate(dock, Name());
				// One CDK is made first, so the template is deleted while CDKs made from it exist.
				Generate(dock, template, 1);
				template.Checked = true;
				Assert.All(Click(dock, "BarDeleteMoedlCheckRows"), t => Assert.Equal("", t));
				Assert.Equal(0L, Session.Scalar("select count(*) from gmtool_2021.cdk_model where ModelId=@p0", template.ModelId));
				Assert.DoesNotContain(template, Grid(dock, "GridCdkModel").GetAllDatas());
			}
		}

		[Fact]
		public void FiveCdksAreGeneratedAndACountOfZeroOrNoTemplateIsRefused()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				// Five distinct serials are expected, each 32 characters long.
				Assert.Equal(5, cdks.Select(c => c.Cdk).Distinct().Count(c => c.Length == 32));
				Assert.All(cdks, c => Assert.Equal(2, c.ToItems().Count));
				Assert.All(cdks, c => Assert.Equal(100, c.Cre));

				// Generate unchecked the template, so this click has no template and is refused
				// with one empty-text message.
				Assert.Equal(new[] { "" }, Click(dock, "BarWriteCdkStart"));
				CdkModel template = Grid(dock, "GridCdkModel").GetAllDatas().Single(m => m.CdkName == name);
				template.Checked = true;
				Get<BarEditItem>(dock, "textWriteCdkNumber").EditValue = "0";
				// A count of 0 is refused in the same way.
				Assert.Equal(new[] { "" }, Click(dock, "BarWriteCdkStart"));
				// Each sum counts the rows where its condition is 1: one template row and five CDK
				// rows under the name, giving 1|5. Neither refusal added a row.
				Assert.Equal("1|5", Session.Scalar("select concat(sum(IsModel=1 and ModelId=@p0),'|',sum(IsModel=0)) from gmtool_2021.cdk_model where CdkName=@p1", template.ModelId, name.GbkToLatin1New()));
			}
		}

		[Fact]
		public void CdksAreFoundByTemplateNameAndBySerial()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				Assert.Equal(5, cdks.Count);
				Assert.All(cdks, c => Assert.Equal(name, c.CdkName));
				// The serial search returns the one unused CDK, nothing when filtered to used, and
				// the same CDK again with the default state 全部.
				Assert.Equal(cdks[2].Cdk, Search(dock, CdkSearchStyle.CDK序列号, cdks[2].Cdk, CdkStateSearch.未使用).Single().Cdk);
				Assert.Empty(Search(dock, CdkSearchStyle.CDK序列号, cdks[2].Cdk, CdkStateSearch.已使用));
				Assert.All(Search(dock, CdkSearchStyle.CDK名称, name), c => Assert.Equal(name, c.CdkName));
				Assert.Equal(cdks[2].Cdk, Search(dock, CdkSearchStyle.CDK序列号, cdks[2].Cdk).Single().Cdk);
			}
		}

		[Fact]
		public void CdksAreFoundByTheirRedeemersCharacterAndAccount()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				// name is 测试礼包 followed by six hex characters, so Substring(4) keeps those six and
				// the account becomes cdk followed by them.
				string account = "cdk" + name.Substring(4);
				// The insert and last_insert_id run in one command, so the id returned is this
				// insert's.
				int uid = Convert.ToInt32(Session.Scalar("insert into d_taiwan.accounts(accountname) values(@p0); select last_insert_id()", account));
				int cid = Convert.ToInt32(Session.Scalar("insert into taiwan_cain.charac_info(m_id,charac_name) values(@p0,@p1); select last_insert_id()", uid, name.GbkToLatin1New()));
				// Both CDKs are tied to the new account and character. IsOver = (Cdk = @p2) is 1
				// only for cdks[0], so cdks[0] counts as used and cdks[1] as unused.
				Session.Exec("update gmtool_2021.cdk_model set UID=@p0, Cid=@p1, IsOver=(Cdk=@p2) where Cdk in (@p2,@p3)", uid, cid, cdks[0].Cdk, cdks[1].Cdk);
				using (new MessageBoxes())
				{
					// Both search styles must find cdks[0] under used and cdks[1] under unused.
					foreach (var (style, keyWord) in new[] { (CdkSearchStyle.兑换角色名, name), (CdkSearchStyle.兑换账号, account) })
					{
						Assert.Equal(cdks[0].Cdk, Search(dock, style, keyWord, CdkStateSearch.已使用).Single().Cdk);
						Assert.Equal(cdks[1].Cdk, Search(dock, style, keyWord, CdkStateSearch.未使用).Single().Cdk);
					}
				}
			}
		}

		[Fact]
		public void TwoCdksAreSetUsedAndOneBackUnused()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				cdks[0].Checked = cdks[1].Checked = true;
				Click(dock, "BarSetCdkStateToOver");
				Assert.Equal(2, Search(dock, CdkSearchStyle.CDK名称, name, CdkStateSearch.已使用).Count);
				// One of the two used CDKs is set back, leaving one used and four unused out of
				// five.
				Search(dock, CdkSearchStyle.CDK名称, name, CdkStateSearch.已使用)[0].Checked = true;
				Click(dock, "BarSetCdkStateToOk");
				Assert.Single(Search(dock, CdkSearchStyle.CDK名称, name, CdkStateSearch.已使用));
				Assert.Equal(4, Search(dock, CdkSearchStyle.CDK名称, name, CdkStateSearch.未使用).Count);
			}
		}

		[Fact]
		public void ACheckedCdkIsDeleted()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				CdkModel deleted = cdks[3];
				deleted.Checked = true;
				Click(dock, "BarDeleteCheckCdkeys");
				// The grid drops the deleted row without a new search.
				Assert.Equal(4, Grid(dock, "GridSearchCdkeys").GetAllDatas().Count);
				Assert.Equal(0L, Session.Scalar("select count(*) from gmtool_2021.cdk_model where Cdk=@p0", deleted.Cdk));
			}
		}

		[Fact]
		public void CheckedCdksAreExportedToTheChosenFolder()
		{
			string name = Name();
			string folder = Path.Combine(Path.GetTempPath(), name);
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, name);
				cdks.ForEach(c => c.Checked = true);
				When<FormExtractCdkey>(form =>
				{
					Get<ButtonEdit>(form, "textSavePath").Text = folder;
					Get<SimpleButton>(form, "BtnExtract").PerformClick();
				});
				Click(dock, "BarExtractCdkeys");
				// Single throws unless exactly one .txt file was written. Each CDK must appear as
				// the name, a space and then the serial.
				string text = File.ReadAllText(Directory.GetFiles(folder, "*.txt").Single());
				Assert.All(cdks, c => Assert.Contains(name + " " + c.Cdk, text));
				// The folder named after the template is removed afterwards.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void CheckedSerialsAreCopied()
		{
			using (DockCdkeyEx dock = Dock())
			{
				List<CdkModel> cdks = FiveCdks(dock, Name());
				cdks[1].Checked = cdks[4].Checked = true;
				Click(dock, "BarCopyCheckedCdkeys");
				// The checked serials are expected in grid order, cdks[1] then cdks[4], joined by
				// CRLF with no trailing newline.
				Assert.Equal(cdks[1].Cdk + "\r\n" + cdks[4].Cdk, Clipboard.GetText());
			}
		}

		[Fact]
		public void ClearAllRemovesEveryCdkButKeepsTheTemplates()
		{
			string name = Name();
			using (DockCdkeyEx dock = Dock())
			{
				FiveCdks(dock, name);
				Assert.Equal(new[] { "" }, Click(dock, "BarClearAllCdkeys"));
				Ui.Until(() => Grid(dock, "GridSearchCdkeys").Grid.DataSource == null);
				// The count covers the whole table: zero CDK rows are left, and one row has the
				// name, which is the template.
				Assert.Equal("0|1", Session.Scalar("select concat(sum(IsModel=0),'|',sum(CdkName=@p0)) from gmtool_2021.cdk_model", name.GbkToLatin1New()));
			}
		}

		[Fact]
		public void RecoveryOptionsAreKeptAcrossARestart()
		{
			using (DockCdkeyEx dock = Dock())
			{
				OfficeNavigationBar nav = Get<OfficeNavigationBar>(dock, "NavBarTop");
				// The third navigation item shows the recovery view.
				nav.SelectedItem = nav.Items[2];
				CdkeyRecoveryEx recovery = Ui.Find<CdkeyRecoveryEx>(dock);
				// Index 1 in the first combo box and 7 items are entered, and the first button
				// saves them.
				Ui.Find<ComboBoxEdit>(recovery).SelectedIndex = 1;
				Ui.Find<TextEdit>(recovery, t => t.Name == "textRecoveryItemNumber").Text = "7";
				Ui.Find<SimpleButton>(recovery).PerformClick();
				Ui.Until(() => Session.Scalar("select concat(CdkeyRecoveryType,'|',CdkeyRecoveryItemNumber) from gmtool_2021.gmtool_setting") as string == "1|7");
				Task<GMToolSetting> restart = new DnfCommon(null).GetGmtoolSettingAsync();
				Ui.Until(() => restart.IsCompleted);
				// Settings are loaded again from the database into the current game data before a
				// new view is built.
				AppCore.CurrentGameData.GmtoolSet = restart.Result;
				using (CdkeyRecoveryEx again = new CdkeyRecoveryEx())
				{
					// The new view must show 回收, the style stored as 1, together with 7.
					Assert.Equal(CdkeyRecoveryStyle.回收.ToString(), Ui.Find<ComboBoxEdit>(again).Text);
					Assert.Equal("7", Ui.Find<TextEdit>(again, t => t.Name == "textRecoveryItemNumber").Text);
				}
			}
		}
	}
}
