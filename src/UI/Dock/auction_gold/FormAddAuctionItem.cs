/*
 * Dialog that collects one auction listing and, once its checks pass, keeps it in ResultData and
 * closes with an OK result. Focusing a row in the item search grid copies that row's item code
 * into the item code box. Checking the seal box enables the equipment group. Choosing the first
 * amplify option locks the amplify value at 0. The Load handler fills the upgrade combos and
 * attaches these handlers, so they work only after the form has loaded.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using GMTool;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using GMTool.Properties;
using GMTool.QueryHelper;
using GMTool.UI;
using GMTool.UI.Dock.item_shop;
using GMTool.UI.Exui;
using GMTool.UI.Exui.SearchItemDataUI;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GMTool.UI.Dock.auction_gold
{
    public class FormAddAuctionItem : XtraForm
    {
        private IContainer components = null;

        /// <summary>
        /// Rebuilt on every click of the add button, before any check runs, so it can hold rejected
        /// input unless DialogResult is OK.
        /// </summary>
        public AuctionMain_GMTool ResultData;

        private GroupControl groupControl1;

        private SimpleButton BtnAddShopItem;

        private GroupControl groupControl3;

        private TextNumber endurance;

        private LabelControl labelControl8;

        private TextNumber amplify_value;

        private ComboBoxEdit amplify_option;

        private LabelControl labelControl7;

        private ComboBoxEdit seperate_upgrade;

        private LabelControl labelControl6;

        private ComboBoxEdit upgrade;

        private LabelControl labelControl5;

        private CheckEdit seal_flag;

        private TextNumber unit_price;

        private LabelControl labelControl4;

        private TextNumber add_info;

        private LabelControl labelControl3;

        private TextNumber item_id;

        private LabelControl labelControl2;

        private SplitterControl splitterControl1;

        private SearchItemDatasEx searchItemDatasEx1;

        /// <summary>
        /// 构造方法
        /// </summary>
        public FormAddAuctionItem()
        {
            this.InitializeComponent();
            base.Load += this.FormAddAuctionItem_Load;
        }

        private void SearchItemDatasEx_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // CheckData is null when no row is focused, and then the item code box keeps its
            // current text.
            PvfItem checkData = this.searchItemDatasEx1.CheckData;
            if (checkData != null)
            {
                this.item_id.Text = checkData.ItemCode.ToString();
            }
        }

        private void FormAddAuctionItem_Load(object sender, EventArgs e)
        {
            this.searchItemDatasEx1.View.FocusedRowChanged += this.SearchItemDatasEx_FocusedRowChanged;
            // Entries are the numbers 0 to 31 in order, so SelectedIndex equals the chosen number;
            // the click handler stores SelectedIndex directly as the upgrade value.
            for (int i = 0; i < 32; i++)
            {
                this.upgrade.Properties.Items.Add(i);
            }
            this.upgrade.SelectedIndex = 0;
            // Same index-equals-value rule for the 0 to 7 range.
            for (int j = 0; j < 8; j++)
            {
                this.seperate_upgrade.Properties.Items.Add(j);
            }
            this.seperate_upgrade.SelectedIndex = 0;
            this.amplify_option.SelectedIndexChanged += new EventHandler(this.amplify_option_SelectedIndexChanged);
            this.seal_flag.CheckedChanged += new EventHandler(this.seal_flag_CheckedChanged);
        }

        private void amplify_option_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the no-amplify entry, and resetting the text makes the saved amplify
            // value 0 rather than a stale number. The designer starts amplify_value disabled to
            // match this default.
            if (this.amplify_option.SelectedIndex == 0)
            {
                this.amplify_value.Enabled = false;
                this.amplify_value.Text = "0";
                return;
            }
            this.amplify_value.Enabled = true;
        }

        private void seal_flag_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts this group disabled, matching the unchecked default.
            this.groupControl3.Enabled = this.seal_flag.Checked;
        }

        private void BtnAddShopItem_Click(object sender, EventArgs e)
        {
            this.ResultData = new AuctionMain_GMTool()
            {
                item_id = this.item_id.Text.ObjToInt(),
                add_info = this.add_info.Text.ObjToInt(),
                unit_price = this.unit_price.Text.ObjToInt(),
                seal_flag = this.seal_flag.Checked,
                upgrade = this.upgrade.SelectedIndex,
                seperate_upgrade = this.seperate_upgrade.SelectedIndex,
                endurance = this.endurance.Text.ObjToInt(),
                amplify_option = (Amplify_optionStyle)this.amplify_option.SelectedIndex,
                amplify_value = this.amplify_value.Text.ObjToInt()
            };
            // Checks run in order: item code, quantity, price and then a positive price. The first
            // failure focuses its box and leaves the dialog open.
            if (this.item_id.Text.Length == 0)
            {
                AppCore.ShowMsg("", true, this);
                this.item_id.Focus();
                return;
            }
            if (this.add_info.Text.Length == 0)
            {
                AppCore.ShowMsg("", true, this);
                this.add_info.Focus();
                return;
            }
            if (this.unit_price.Text.Length == 0)
            {
                AppCore.ShowMsg("", true, this);
                this.unit_price.Focus();
                return;
            }
            if (this.unit_price.Text.ObjToInt() <= 0)
            {
                AppCore.ShowMsg("", true, this);
                this.unit_price.Focus();
                return;
            }
            // Price and quantity are multiplied as long so the product cannot wrap an int. For
            // example, 1000 x 1 = 1000 passes, while 2000000 x 1000 = 2000000000 fails because the
            // bound is exclusive.
            long totalPrice = ExtendClass.Tolongs(this.unit_price.Text) * ExtendClass.Tolongs(this.add_info.Text);
            if (totalPrice < 2000000000L)
            {
                // Non-equipment passes here; equipment also needs an endurance above 0.
                if (!this.ResultData.seal_flag || this.ResultData.endurance > 0)
                {
                    base.DialogResult = DialogResult.OK;
                    return;
                }
                AppCore.ShowMsg("", true, this);
                this.endurance.Focus();
                return;
            }
            // Reached only when the total hits the limit; DialogResult stays unset, so the dialog
            // remains open.
            AppCore.ShowMsg(string.Format("商品总价不能超过20E！ 当前商品总价：{0}\r\n\r\n商品总价计算方式为：单价 x 道具数量 请重新设置单价或道具数量", totalPrice), true, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the input group is docked left, then a splitter, then the search grid fills the
        /// rest. The defaults (quantity 1, price 1000, seal unchecked) pass every check in the
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormAddAuctionItem));
            this.groupControl1 = new GroupControl();
            this.BtnAddShopItem = new SimpleButton();
            this.groupControl3 = new GroupControl();
            this.endurance = new TextNumber(this.components);
            this.labelControl8 = new LabelControl();
            this.amplify_value = new TextNumber(this.components);
            this.amplify_option = new ComboBoxEdit();
            this.labelControl7 = new LabelControl();
            this.seperate_upgrade = new ComboBoxEdit();
            this.labelControl6 = new LabelControl();
            this.upgrade = new ComboBoxEdit();
            this.labelControl5 = new LabelControl();
            this.seal_flag = new CheckEdit();
            this.unit_price = new TextNumber(this.components);
            this.labelControl4 = new LabelControl();
            this.add_info = new TextNumber(this.components);
            this.labelControl3 = new LabelControl();
            this.item_id = new TextNumber(this.components);
            this.labelControl2 = new LabelControl();
            this.splitterControl1 = new SplitterControl();
            this.searchItemDatasEx1 = new SearchItemDatasEx();
            ((ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)this.groupControl3).BeginInit();
            this.groupControl3.SuspendLayout();
            ((ISupportInitialize)this.endurance.Properties).BeginInit();
            ((ISupportInitialize)this.amplify_value.Properties).BeginInit();
            ((ISupportInitialize)this.amplify_option.Properties).BeginInit();
            ((ISupportInitialize)this.seperate_upgrade.Properties).BeginInit();
            ((ISupportInitialize)this.upgrade.Properties).BeginInit();
            ((ISupportInitialize)this.seal_flag.Properties).BeginInit();
            ((ISupportInitialize)this.unit_price.Properties).BeginInit();
            ((ISupportInitialize)this.add_info.Properties).BeginInit();
            ((ISupportInitialize)this.item_id.Properties).BeginInit();
            base.SuspendLayout();
            this.groupControl1.Controls.Add(this.BtnAddShopItem);
            this.groupControl1.Controls.Add(this.groupControl3);
            this.groupControl1.Controls.Add(this.seal_flag);
            this.groupControl1.Controls.Add(this.unit_price);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.add_info);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.item_id);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Dock = DockStyle.Left;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(255, 363);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "添加商品";
            this.BtnAddShopItem.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)componentResourceManager.GetObject("BtnAddShopItem.ImageOptions.SvgImage");
            this.BtnAddShopItem.Location = new Point(30, 303);
            this.BtnAddShopItem.Name = "BtnAddShopItem";
            this.BtnAddShopItem.Size = new Size(195, 45);
            this.BtnAddShopItem.TabIndex = 10;
            this.BtnAddShopItem.Text = "添加";
            this.BtnAddShopItem.Click += new EventHandler(this.BtnAddShopItem_Click);
            this.groupControl3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl3.Controls.Add(this.endurance);
            this.groupControl3.Controls.Add(this.labelControl8);
            this.groupControl3.Controls.Add(this.amplify_value);
            this.groupControl3.Controls.Add(this.amplify_option);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.seperate_upgrade);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Controls.Add(this.upgrade);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Enabled = false;
            this.groupControl3.Location = new Point(5, 150);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(243, 138);
            this.groupControl3.TabIndex = 9;
            this.groupControl3.Text = "装备信息";
            this.endurance.EditValue = "0";
            this.endurance.Location = new Point(76, 75);
            this.endurance.Name = "endurance";
            this.endurance.Size = new Size(131, 20);
            this.endurance.TabIndex = 18;
            this.labelControl8.Location = new Point(22, 78);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(48, 14);
            this.labelControl8.TabIndex = 17;
            this.labelControl8.Text = "耐久度：";
            this.amplify_value.EditValue = "0";
            this.amplify_value.Enabled = false;
            this.amplify_value.Location = new Point(146, 99);
            this.amplify_value.Name = "amplify_value";
            this.amplify_value.Size = new Size(61, 20);
            this.amplify_value.TabIndex = 16;
            this.amplify_option.EditValue = "无红字";
            this.amplify_option.Location = new Point(76, 99);
            this.amplify_option.Name = "amplify_option";
            this.amplify_option.Properties.AllowFocused = false;
            this.amplify_option.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.amplify_option.Properties.Items.AddRange(new object[]
            {
                "无红字",
                "力量",
                "体力",
                "精神",
                "智力"
            });
            this.amplify_option.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.amplify_option.Size = new Size(61, 20);
            this.amplify_option.TabIndex = 15;
            this.labelControl7.Location = new Point(34, 102);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(36, 14);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "红字：";
            this.seperate_upgrade.Location = new Point(76, 49);
            this.seperate_upgrade.Name = "seperate_upgrade";
            this.seperate_upgrade.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.seperate_upgrade.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.seperate_upgrade.Size = new Size(131, 20);
            this.seperate_upgrade.TabIndex = 4;
            this.labelControl6.Location = new Point(34, 52);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(36, 14);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "锻造：";
            this.upgrade.Location = new Point(76, 26);
            this.upgrade.Name = "upgrade";
            this.upgrade.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.upgrade.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.upgrade.Size = new Size(131, 20);
            this.upgrade.TabIndex = 2;
            this.labelControl5.Location = new Point(34, 29);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(36, 14);
            this.labelControl5.TabIndex = 1;
            this.labelControl5.Text = "强化：";
            this.seal_flag.Location = new Point(77, 120);
            this.seal_flag.Name = "seal_flag";
            this.seal_flag.Properties.Caption = "是装备";
            this.seal_flag.Size = new Size(75, 20);
            this.seal_flag.TabIndex = 8;
            this.unit_price.EditValue = "1000";
            this.unit_price.Location = new Point(77, 92);
            this.unit_price.Name = "unit_price";
            this.unit_price.Size = new Size(172, 20);
            this.unit_price.TabIndex = 7;
            this.labelControl4.Location = new Point(35, 95);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(36, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "单价：";
            this.add_info.EditValue = "1";
            this.add_info.Location = new Point(77, 66);
            this.add_info.Name = "add_info";
            this.add_info.Size = new Size(172, 20);
            this.add_info.TabIndex = 5;
            this.labelControl3.Location = new Point(11, 69);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(60, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "道具数量：";
            this.item_id.EditValue = "3171";
            this.item_id.Location = new Point(77, 40);
            this.item_id.Name = "item_id";
            this.item_id.Size = new Size(172, 20);
            this.item_id.TabIndex = 3;
            this.labelControl2.Location = new Point(11, 43);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(60, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "道具代码：";
            this.splitterControl1.Location = new Point(255, 0);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new Size(10, 363);
            this.splitterControl1.TabIndex = 2;
            this.splitterControl1.TabStop = false;
            this.searchItemDatasEx1.AllowMultipleChoices = false;
            this.searchItemDatasEx1.Dock = DockStyle.Fill;
            this.searchItemDatasEx1.ItemStyle = PvfItemStyle.物品_道具;
            this.searchItemDatasEx1.Location = new Point(265, 0);
            this.searchItemDatasEx1.Name = "searchItemDatasEx1";
            this.searchItemDatasEx1.Size = new Size(344, 363);
            this.searchItemDatasEx1.TabIndex = 3;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(609, 363);
            base.Controls.Add(this.searchItemDatasEx1);
            base.Controls.Add(this.splitterControl1);
            base.Controls.Add(this.groupControl1);
            base.Name = "FormAddAuctionItem";
            this.Text = "添加商品";
            ((ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)this.groupControl3).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((ISupportInitialize)this.endurance.Properties).EndInit();
            ((ISupportInitialize)this.amplify_value.Properties).EndInit();
            ((ISupportInitialize)this.amplify_option.Properties).EndInit();
            ((ISupportInitialize)this.seperate_upgrade.Properties).EndInit();
            ((ISupportInitialize)this.upgrade.Properties).EndInit();
            ((ISupportInitialize)this.seal_flag.Properties).EndInit();
            ((ISupportInitialize)this.unit_price.Properties).EndInit();
            ((ISupportInitialize)this.add_info.Properties).EndInit();
            ((ISupportInitialize)this.item_id.Properties).EndInit();
            base.ResumeLayout(false);
        }
    }
}
