/*
 * A dialog for choosing game items from an embedded item search grid, in one of two modes set by
 * ShowPostalPan. With the left mail panel shown, focusing a grid row copies its code into the
 * panel. The row's postal kind is copied too, unless the grid reports its postal-kind edit state.
 * The add button then turns the checked rows, or the typed code, into PostalSaveData entries built
 * from the panel's current values and closes with OK. With the panel hidden, a double-click puts
 * the focused row in SelectedItem and closes with OK. After the dialog returns, callers read
 * SelectedItem, PostalItems or, when SearchUIType is CDKEY, CdkeyItems.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using SqlSugar;
using System.Windows.Forms;

namespace GMTool.UI.Exui.SearchItemDataUI
{
    /// <summary>
    /// 选择道具：双击选择一个代码（SelectedItem），或在邮件栏填写数量等后添加为邮件道具（PostalItems / CDKEY 时 CdkeyItems）
    /// </summary>
    public class FormSelectPostalItem : XtraForm
    {
        /// <summary>
        /// Chosen by the caller through SearchUIType; only CDKEY changes behaviour, making the add
        /// button also fill CdkeyItems from PostalItems.
        /// </summary>
        public enum SearchUIStyle
        {
            其他,
            CDKEY
        }

        /// <summary>
        /// 双击选中的代码
        /// </summary>
        public PvfItem SelectedItem;

        /// <summary>
        /// 欲发送道具（邮件）
        /// </summary>
        public List<PostalSaveData> PostalItems = new List<PostalSaveData>();

        /// <summary>
        /// 欲发送道具（CDKEY）
        /// </summary>
        public List<PostalSend> CdkeyItems = new List<PostalSend>();

        private IContainer components = null;
        private GroupControl groupControl1;
        private SplitterControl splitterControl1;
        private SearchItemDatasEx searchItemDatasEx1;
        private ComboBoxEdit PostalType;
        private TextNumber item_id;
        private TextNumber add_info;
        private TextNumber gold;
        private TextNumber endurance;
        private ComboBoxEdit upgrade;
        private ComboBoxEdit seperate_upgrade;
        private ComboBoxEdit amplify_option;
        private TextNumber amplify_value;
        private CheckEdit seal_flag;
        private CheckEdit Best;
        private SimpleButton BtnAddPostalItem;
        /// <summary>
        /// Rows placed by AddField so far; each call reads it for its row's top and then increments
        /// it, so the rows appear in the order of the AddField calls.
        /// </summary>
        private int fieldCount;
        private bool showPostalPan;

        /// <summary>
        /// InitializeComponent must run first because it creates searchItemDatasEx1, whose view
        /// events are hooked here. The dialog starts in mail-panel mode with multi-select on;
        /// callers switch to double-click mode by setting ShowPostalPan to false before showing it.
        /// </summary>
        public FormSelectPostalItem()
        {
            InitializeComponent();
            searchItemDatasEx1.View.FocusedRowChanged += SearchItemDatasEx_FocusedRowChanged;
            searchItemDatasEx1.View.DoubleClick += SearchItemDatasEx_DoubleClick;
            Shown += FormSelectPostalItem_Shown;
            ShowPostalPan = true;
            AllowMultipleChoices = true;
        }

        public PvfItemStyle ItemStyle
        {
            get { return searchItemDatasEx1.ItemStyle; }
            set { searchItemDatasEx1.ItemStyle = value; }
        }

        public SearchUIStyle SearchUIType { get; set; }

        /// <summary>
        /// 显示邮件栏（关闭时双击选择代码）
        /// </summary>
        public bool ShowPostalPan
        {
            get { return showPostalPan; }
            // The group and its splitter are shown or hidden together, so with the panel off the
            // grid, docked Fill, takes the whole client area.
            set
            {
                showPostalPan = value;
                groupControl1.Visible = value;
                splitterControl1.Visible = value;
            }
        }

        public bool AllowMultipleChoices
        {
            get { return searchItemDatasEx1.AllowMultipleChoices; }
            set { searchItemDatasEx1.AllowMultipleChoices = value; }
        }

        /// <summary>
        /// 只选代码时不用多选与邮件识别
        /// </summary>
        private void FormSelectPostalItem_Shown(object sender, EventArgs e)
        {
            // Checked on Shown rather than in the constructor, so a ShowPostalPan value the caller
            // sets after construction is the one that counts.
            if (!ShowPostalPan)
            {
                searchItemDatasEx1.SetCheckedChanged();
            }
        }

        private void SearchItemDatasEx_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            PvfItem checkData = searchItemDatasEx1.CheckData;
            if (checkData != null)
            {
                // Only a non-null row is copied; with no focused row the code box keeps its last
                // value.
                item_id.Text = checkData.ItemCode.ToString();
                if (!searchItemDatasEx1.CheckPostalStylEautomaticEditState)
                {
                    // The cast assumes PostalStyle's values run 0, 1, 2… in order, since the combo
                    // was filled with Enum.GetNames(typeof(PostalStyle)), which lists names by
                    // value. While the grid reports its edit state, the user's own choice in the
                    // combo is left alone.
                    PostalType.SelectedIndex = (int)checkData.PostalType;
                }
            }
        }

        /// <summary>
        /// Ignored while the mail panel is shown; a double-click with no focused row (CheckData
        /// null) leaves the dialog open and SelectedItem null.
        /// </summary>
        private void SearchItemDatasEx_DoubleClick(object sender, EventArgs e)
        {
            if (ShowPostalPan)
            {
                return;
            }
            SelectedItem = searchItemDatasEx1.CheckData;
            if (SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 按邮件栏的设置生成一封邮件
        /// </summary>
        private PostalSaveData NewPostal(int itemCode, string itemName, PostalStyle postalType)
        {
            // Each entry takes the panel's values at the moment of the call. Combos store their
            // index, which is the value itself for upgrade (0 to 31) and seperate_upgrade (0 to
            // 7); for amplify_option, index 0 is 无红字 and 1 to 4 are the stats in list order, so 体力
            // stores 2.
            return new PostalSaveData
            {
                PostalType = postalType,
                ItemName = itemName,
                item_id = itemCode,
                add_info = add_info.Text.ObjToInt(),
                gold = gold.Text.ObjToInt(),
                endurance = endurance.Text.ObjToInt(),
                upgrade = upgrade.SelectedIndex,
                seperate_upgrade = seperate_upgrade.SelectedIndex,
                amplify_option = amplify_option.SelectedIndex,
                amplify_value = amplify_value.Text.ObjToInt(),
                seal_flag = seal_flag.Checked,
                Best = Best.Checked
            };
        }

        private void BtnAddPostalItem_Click(object sender, EventArgs e)
        {
            // The combo kind is only the default for checked rows: when automatic is true, each
            // row uses its own PostalType instead.
            PostalStyle postalType = (PostalStyle)PostalType.SelectedIndex;
            bool automatic = !searchItemDatasEx1.CheckPostalStylEautomaticEditState;
            // Checked rows count only while the grid's multi-select box is ticked; otherwise the
            // typed code is used, even if rows are still checked.
            List<PvfItem> checkDatas = searchItemDatasEx1.CheckBoxItem.Checked ? searchItemDatasEx1.CheckDatas : new List<PvfItem>();
            // A fresh list on every click, so only this click's items are returned.
            PostalItems = new List<PostalSaveData>();
            if (checkDatas.Count > 0)
            {
                foreach (PvfItem item in checkDatas)
                {
                    PostalItems.Add(NewPostal(item.ItemCode, item.ItemNameGrid, automatic ? item.PostalType : postalType));
                }
            }
            else
            {
                // With no rows checked, an empty code box stops here: a message is shown, focus
                // moves to the box, nothing is added and the dialog stays open.
                if (item_id.Text.Length == 0)
                {
                    AppCore.ShowMsg("", true, this);
                    item_id.Focus();
                    return;
                }
                PvfItem checkData = searchItemDatasEx1.CheckData;
                int itemCode = item_id.Text.ObjToInt();
                // The name is taken only when the focused row matches the typed code: focused 1001
                // and typed 1001 gives that row's name, while typed 1002 gives an empty name.
                string itemName = (checkData != null && checkData.ItemCode == itemCode) ? checkData.ItemNameGrid : "";
                PostalItems.Add(NewPostal(itemCode, itemName, postalType));
            }
            if (SearchUIType == SearchUIStyle.CDKEY)
            {
                // Rebuilt from PostalItems through AppCore.JsonToClass, so it holds the same
                // entries as PostalSend objects; in other modes CdkeyItems keeps its earlier
                // value.
                CdkeyItems = AppCore.JsonToClass<List<PostalSend>>(PostalItems);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 在邮件栏加一行（标签 + 输入框）
        /// </summary>
        private T AddField<T>(string caption, T edit) where T : Control
        {
            // Rows start 32 px down and step 28 px, with each label 3 px lower than its editor.
            // The first row sits at 32 and the twelfth, the add button (fieldCount 11), at 32 + 11
            // × 28 = 340, so its 35 px height ends at 375, inside the 420 px group.
            int y = 32 + fieldCount++ * 28;
            groupControl1.Controls.Add(new LabelControl { Text = caption, Location = new Point(10, y + 3), AutoSize = true });
            edit.Location = new Point(80, y);
            edit.Size = new Size(150, 20);
            groupControl1.Controls.Add(edit);
            return edit;
        }

        /// <summary>
        /// The text editor is disabled so only listed entries can be picked, and every combo starts
        /// at entry 0, such as upgrade 0 or 无红字.
        /// </summary>
        private ComboBoxEdit NewCombo(params object[] items)
        {
            ComboBoxEdit comboBoxEdit = new ComboBoxEdit();
            comboBoxEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit.Properties.Items.AddRange(items);
            comboBoxEdit.SelectedIndex = 0;
            return comboBoxEdit;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added grid first and group last. WinForms docks the last-added control
        /// first, so the group takes the left edge, the splitter sits beside it and the grid fills
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            groupControl1 = new GroupControl();
            splitterControl1 = new SplitterControl();
            searchItemDatasEx1 = new SearchItemDatasEx();
            SuspendLayout();
            groupControl1.Dock = DockStyle.Left;
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(245, 420);
            groupControl1.Text = "邮件";
            PostalType = AddField("邮件类型：", NewCombo(Enum.GetNames(typeof(PostalStyle))));
            item_id = AddField("道具代码：", new TextNumber(components));
            add_info = AddField("道具数量：", new TextNumber(components) { EditValue = "1" });
            gold = AddField("金币：", new TextNumber(components) { EditValue = "0" });
            endurance = AddField("耐久度：", new TextNumber(components) { EditValue = "0" });
            upgrade = AddField("强化：", NewCombo(Enumerable.Range(0, 32).Cast<object>().ToArray()));
            seperate_upgrade = AddField("锻造：", NewCombo(Enumerable.Range(0, 8).Cast<object>().ToArray()));
            amplify_option = AddField("红字：", NewCombo("无红字", "力量", "体力", "精神", "智力"));
            amplify_value = AddField("数值：", new TextNumber(components) { EditValue = "0" });
            seal_flag = AddField("", new CheckEdit());
            seal_flag.Properties.Caption = "封装";
            Best = AddField("", new CheckEdit());
            Best.Properties.Caption = "最上级";
            BtnAddPostalItem = AddField("", new SimpleButton { Text = "添加" });
            BtnAddPostalItem.Size = new Size(150, 35);
            BtnAddPostalItem.Click += BtnAddPostalItem_Click;
            splitterControl1.Dock = DockStyle.Left;
            splitterControl1.Name = "splitterControl1";
            splitterControl1.Size = new Size(10, 420);
            splitterControl1.TabStop = false;
            searchItemDatasEx1.Dock = DockStyle.Fill;
            searchItemDatasEx1.Name = "searchItemDatasEx1";
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(720, 420);
            Controls.Add(searchItemDatasEx1);
            Controls.Add(splitterControl1);
            Controls.Add(groupControl1);
            Name = "FormSelectPostalItem";
            Text = "添加道具";
            ResumeLayout(false);
        }
    }
}
