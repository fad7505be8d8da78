/*
 * Dialog that creates or edits a welfare `GameItem`: a name, one item code with its amount, and
 * gold, 点券 and 代币券 counts. Clicking a row in `searchItemDatasEx1` fills in the code, name and
 * postal type. Save copies the fields into `GameItem`, creating a new one unless `IsUpdate` is
 * set, stores the item list with `SetObj`, and closes the dialog with OK for the caller to read
 * `GameItem`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Exui;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;

namespace GMTool.UI.Dock.OnlineSendPostal
{
	/// <summary>
	/// 添加/修改福利道具：一个道具（代码、数量）及金币、点券、代币券
	/// </summary>
	public class FormAddGameItem : XtraForm
	{
		/// <summary>
		/// When this is true, `GameItem` must be set before the form loads, because `Load` reads
		/// from it.
		/// </summary>
		public bool IsUpdate { get; set; }

		public GameItem GameItem { get; set; }

		/// <summary>
		/// This postal type is used when neither the edited item nor a clicked row sets one.
		/// </summary>
		private PostalStyle postalType = PostalStyle.普通邮件;

		private IContainer components = null;

		private GroupControl groupControl1;

		private SimpleButton BtnSave;

		private LabelControl labelControl1;

		private TextEdit CdkName;

		private LabelControl labelControl2;

		private TextNumber item_id;

		private LabelControl labelControl3;

		private TextNumber add_info;

		private LabelControl labelControl4;

		private TextNumber MoneyNumber;

		private LabelControl labelControl5;

		private TextNumber creNumber;

		private LabelControl labelControl6;

		private TextNumber pointNumber;

		private SplitterControl splitterControl1;

		private SearchItemDatasEx searchItemDatasEx1;

		public FormAddGameItem()
		{
			InitializeComponent();
			Load += FormAddGameItem_Load;
		}

		private void FormAddGameItem_Load(object sender, EventArgs e)
		{
			// A click picks the item; the focus moving on its own when the list loads must not
			// overwrite the item being edited.
			searchItemDatasEx1.View.RowClick += SearchItemDatasEx_RowClick;
			// Only the first entry from `ToItems` is shown. Any further entries are not loaded
			// into the form.
			if (IsUpdate)
			{
				Text = "修改福利道具";
				CdkName.Text = GameItem.CdkName;
				MoneyNumber.Text = GameItem.Money.ToString();
				creNumber.Text = GameItem.Cre.ToString();
				pointNumber.Text = GameItem.Point.ToString();
				List<PostalSend> items = GameItem.ToItems();
				if (items.Count > 0)
				{
					item_id.Text = items[0].item_id.ToString();
					add_info.Text = items[0].add_info.ToString();
					postalType = items[0].PostalType;
				}
			}
		}

		private void SearchItemDatasEx_RowClick(object sender, RowClickEventArgs e)
		{
			// `CheckData` is null when no row is selected; the fields then stay unchanged.
			PvfItem checkData = searchItemDatasEx1.CheckData;
			if (checkData != null)
			{
				item_id.Text = checkData.ItemCode.ToString();
				CdkName.Text = checkData.ItemNameGrid;
				postalType = checkData.PostalType;
			}
		}

		private void BtnSave_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(CdkName.Text))
			{
				AppCore.ShowMsg("请输入物品名称", true, this);
				CdkName.Focus();
				return;
			}
			// Editing changes the `GameItem` that was passed in, in place. Only a new item gets a
			// fresh object and an `AddTime`.
			if (!IsUpdate)
			{
				GameItem = new GameItem
				{
					AddTime = DateTime.Now
				};
			}
			GameItem.UpdateTime = DateTime.Now;
			// The stored name is converted with `GbkToLatin1New`, while `ItemName` below keeps the
			// unconverted text.
			GameItem.CdkName = CdkName.Text.GbkToLatin1New();
			GameItem.Money = MoneyNumber.Text.ObjToInt();
			GameItem.Cre = creNumber.Text.ObjToInt();
			GameItem.Point = pointNumber.Text.ObjToInt();
			List<PostalSend> items = new List<PostalSend>();
			// An item code of 0 or less saves an empty item list, leaving only the currency
			// amounts.
			if (item_id.Text.ObjToInt() > 0)
			{
				items.Add(new PostalSend
				{
					item_id = item_id.Text.ObjToInt(),
					add_info = add_info.Text.ObjToInt(),
					PostalType = postalType,
					ItemName = CdkName.Text
				});
			}
			GameItem.SetObj(items);
			// Setting `DialogResult` on a modal form closes it and hands OK back to the caller.
			DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			groupControl1 = new GroupControl();
			BtnSave = new SimpleButton();
			labelControl1 = new LabelControl();
			CdkName = new TextEdit();
			labelControl2 = new LabelControl();
			item_id = new TextNumber(components);
			labelControl3 = new LabelControl();
			add_info = new TextNumber(components);
			labelControl4 = new LabelControl();
			MoneyNumber = new TextNumber(components);
			labelControl5 = new LabelControl();
			creNumber = new TextNumber(components);
			labelControl6 = new LabelControl();
			pointNumber = new TextNumber(components);
			splitterControl1 = new SplitterControl();
			searchItemDatasEx1 = new SearchItemDatasEx();
			((ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			SuspendLayout();
			groupControl1.Controls.Add(BtnSave);
			groupControl1.Dock = DockStyle.Left;
			groupControl1.Location = new Point(0, 0);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new Size(255, 363);
			groupControl1.TabIndex = 1;
			groupControl1.Text = "福利道具";
			AddField(labelControl1, "物品名称：", CdkName, "CdkName", 40, "");
			AddField(labelControl2, "道具代码：", item_id, "item_id", 70, "0");
			AddField(labelControl3, "道具数量：", add_info, "add_info", 100, "1");
			AddField(labelControl4, "金币：", MoneyNumber, "MoneyNumber", 130, "0");
			AddField(labelControl5, "点券：", creNumber, "creNumber", 160, "0");
			AddField(labelControl6, "代币券：", pointNumber, "pointNumber", 190, "0");
			BtnSave.Location = new Point(30, 303);
			BtnSave.Name = "BtnSave";
			BtnSave.Size = new Size(195, 45);
			BtnSave.TabIndex = 20;
			BtnSave.Text = "保存";
			BtnSave.Click += BtnSave_Click;
			splitterControl1.Location = new Point(255, 0);
			splitterControl1.Name = "splitterControl1";
			splitterControl1.Size = new Size(10, 363);
			splitterControl1.TabIndex = 2;
			splitterControl1.TabStop = false;
			searchItemDatasEx1.AllowMultipleChoices = false;
			searchItemDatasEx1.Dock = DockStyle.Fill;
			searchItemDatasEx1.ItemStyle = PvfItemStyle.物品_道具;
			searchItemDatasEx1.Location = new Point(265, 0);
			searchItemDatasEx1.Name = "searchItemDatasEx1";
			searchItemDatasEx1.Size = new Size(344, 363);
			searchItemDatasEx1.TabIndex = 3;
			AutoScaleDimensions = new SizeF(7f, 14f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(609, 363);
			Controls.Add(searchItemDatasEx1);
			Controls.Add(splitterControl1);
			Controls.Add(groupControl1);
			Name = "FormAddGameItem";
			Text = "添加福利道具";
			((ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Places one caption and its box on a row of the left group.
		/// </summary>
		private void AddField(LabelControl label, string caption, TextEdit box, string name, int top, string value)
		{
			label.Location = new Point(11, top + 3);
			label.Name = "label" + name;
			label.Text = caption;
			// Starting values: the item amount defaults to 1, the numeric fields to 0, and the
			// name is empty.
			box.EditValue = value;
			box.Location = new Point(77, top);
			box.Name = name;
			box.Size = new Size(165, 20);
			groupControl1.Controls.Add(box);
			groupControl1.Controls.Add(label);
		}
	}
}
