/*
 * Lists gold-auction items that are currently on sale, searched by the chosen kind and a keyword.
 * The search-kind combo is filled from the SearchAuctionGoldStyle enum. The keyword is converted
 * with GbkToLatin1New and sent with the style to DnfCommon against taiwan_cain_auction_gold. The
 * returned AuctionMain rows fill the grid, and their count goes to the label beside the search
 * box.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpressEx;
using DevExpressEx.Grids;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GMTool.UI.Dock.auction_gold
{
    /// <summary>
    /// 已上架管理：按物品代码或角色名查询金币拍卖行已上架的物品
    /// </summary>
    public class SearchAuctionGoldEx : XtraUserControl
    {
        /// <summary>
        /// Created here instead of in InitializeComponent. The constructor adds it after the
        /// designer controls and brings it to the front, so its Fill docking takes the space below
        /// the top panel.
        /// </summary>
        private GridEx<AuctionMain> gridAuctions = new GridEx<AuctionMain>
        {
            Dock = DockStyle.Fill
        };

        private IContainer components = null;

        private PanelControl panelControl1;

        private ComboBoxEdit ComSearchStyle;

        private TextEdit TextKeyWord;

        private SimpleButton BtnSearch;

        private LabelControl labelCount;

        public SearchAuctionGoldEx()
        {
            InitializeComponent();
            Controls.Add(gridAuctions);
            gridAuctions.BringToFront();
            DevExtend.EnumDataSour<SearchAuctionGoldStyle>(ComSearchStyle);
            // Maps AuctionMain property names to the column captions the grid shows; add_info is
            // captioned 数量.
            gridAuctions.SetColumnsVis(new Dictionary<string, string>
            {
                { "auction_id", "拍卖编号" },
                { "item_id", "物品代码" },
                { "add_info", "数量" },
                { "unit_price", "单价" },
                { "upgrade", "强化" },
                { "owner_name", "出售者" },
                { "occ_time", "上架时间" }
            });
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            AppCore.SetBusy(true);
            try
            {
                SearchAuctionGoldStyle style = DevExtend.ToEnum<SearchAuctionGoldStyle>(ComSearchStyle);
                DnfCommon dnfCommon = new DnfCommon(AppCore.NowSql.Db(Database.taiwan_cain_auction_gold));
                // The keyword is converted with GbkToLatin1New before the query, so the typed text
                // is never sent as entered.
                List<AuctionMain> list = await dnfCommon.获取拍卖行物品(style, TextKeyWord.Text.GbkToLatin1New());
                gridAuctions.SetDatas(list);
                labelCount.Text = string.Format("物品数量：{0}", list.Count);
            }
            catch (Exception ex)
            {
                // On error the grid and the count label keep the previous search's results.
                AppCore.ShowStatus("查询拍卖行物品时发生错误：" + ex.Message, true, null);
            }
            AppCore.SetBusy(false);
        }

        private void TextKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the keyword box runs the same handler as clicking the search button.
                BtnSearch.PerformClick();
            }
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
            panelControl1 = new PanelControl();
            ComSearchStyle = new ComboBoxEdit();
            TextKeyWord = new TextEdit();
            BtnSearch = new SimpleButton();
            labelCount = new LabelControl();
            ((ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((ISupportInitialize)ComSearchStyle.Properties).BeginInit();
            ((ISupportInitialize)TextKeyWord.Properties).BeginInit();
            SuspendLayout();
            panelControl1.Controls.Add(labelCount);
            panelControl1.Controls.Add(BtnSearch);
            panelControl1.Controls.Add(TextKeyWord);
            panelControl1.Controls.Add(ComSearchStyle);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(903, 40);
            panelControl1.TabIndex = 0;
            ComSearchStyle.Location = new System.Drawing.Point(10, 10);
            ComSearchStyle.Name = "ComSearchStyle";
            ComSearchStyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            ComSearchStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            ComSearchStyle.Size = new System.Drawing.Size(100, 20);
            ComSearchStyle.TabIndex = 0;
            TextKeyWord.Location = new System.Drawing.Point(116, 10);
            TextKeyWord.Name = "TextKeyWord";
            TextKeyWord.Size = new System.Drawing.Size(200, 20);
            TextKeyWord.TabIndex = 1;
            TextKeyWord.KeyDown += TextKeyWord_KeyDown;
            BtnSearch.Location = new System.Drawing.Point(322, 8);
            BtnSearch.Name = "BtnSearch";
            BtnSearch.Size = new System.Drawing.Size(80, 24);
            BtnSearch.TabIndex = 2;
            BtnSearch.Text = "搜索";
            BtnSearch.Click += BtnSearch_Click;
            labelCount.Location = new System.Drawing.Point(420, 13);
            labelCount.Name = "labelCount";
            labelCount.TabIndex = 3;
            labelCount.Text = "物品数量：-- --";
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelControl1);
            Name = "SearchAuctionGoldEx";
            Size = new System.Drawing.Size(903, 626);
            ((ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((ISupportInitialize)ComSearchStyle.Properties).EndInit();
            ((ISupportInitialize)TextKeyWord.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
