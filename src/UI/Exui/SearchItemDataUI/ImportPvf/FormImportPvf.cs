/*
 * Imports item codes from an unpacked PVF folder that the user picks, with a chosen text encoding.
 * The click handler checks the folder, disables the form and runs ImportPvf on a worker thread.
 * ImportPvf opens the pack, publishes it in AppCore.CurrentPvfPack, builds one PvfItem per listed
 * code, adds the shop items from ShopHelper and passes the set to DnfCommon.ReplacePvfItems.
 */
using DevExpress.XtraEditors;
using GMTool.Models;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.GMTool_2021;
using PvfEdit.App.PvfHelp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Exui.SearchItemDataUI.ImportPvf
{
    /// <summary>
    /// 从PVF导入: opens a pack unpacked into a folder (layout: see PvfPack), names the items of its
    /// equipment, stackable, town and dungeon lists and of the cash shop, and replaces the code
    /// table with them.
    /// </summary>
    public class FormImportPvf : XtraForm
    {
        /// <summary>List folder to the kind its codes are stored as.</summary>
        private static readonly Dictionary<string, PvfItemStyle> ListStyles = new Dictionary<string, PvfItemStyle>
        {
            { "equipment", PvfItemStyle.物品_道具 },
            { "stackable", PvfItemStyle.物品_道具 },
            { "town", PvfItemStyle.城镇 },
            { "dungeon", PvfItemStyle.副本 }
        };

        public FormImportPvf()
        {
            this.InitializeComponent();
            this.TextPvfPath.ButtonClick += this.TextPvfPath_ButtonClick;
            this.BtnImport.Click += this.BtnImport_Click;
        }

        private void TextPvfPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Cancelling the picker leaves the path box as it was.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "选择PVF解包目录" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.TextPvfPath.Text = dialog.SelectedPath;
                }
            }
        }

        private async void BtnImport_Click(object sender, EventArgs e)
        {
            string folder = this.TextPvfPath.Text;
            // Only an existing folder is accepted; an empty or mistyped path stops with a message
            // before anything runs.
            if (!Directory.Exists(folder))
            {
                AppCore.ShowMsg("请选择PVF解包目录", true, this);
                return;
            }
            // The combo only ever holds EncodingType values (TW by default), so this cast holds.
            EncodingType encoding = (EncodingType)this.ComEncoding.EditValue;
            // The form stays disabled while the import runs, so a second click cannot start
            // another import. It is re-enabled at the end whether the import worked, found nothing
            // or threw.
            base.Enabled = false;
            try
            {
                // Task.Run with an async lambda returns ImportPvf's own Task<int>, so the await
                // also waits for the table replacement, and any exception from it lands in the
                // catch below.
                int result = await Task.Run(() => ImportPvf(folder, encoding));
                string text = result > 0 ? $"导入完毕 本次共导入：{result}个代码" : "PVF中没有找到物品代码";
                AppCore.ShowStatus(text, false, null);
                // Zero codes is shown as an error-style message and keeps the dialog open.
                AppCore.ShowMsg(text, result == 0, this);
                if (result > 0)
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg("导入PVF时发生错误：" + ex.Message, true, this);
            }
            base.Enabled = true;
        }

        /// <summary>The number of codes stored; 0 (table untouched) if the pack names none.</summary>
        private async Task<int> ImportPvf(string folder, EncodingType encoding)
        {
            PvfPack pack = new PvfPack(folder, encoding);
            // The pack is published before its lists are read, so it becomes current even when no
            // codes are found or a later step throws.
            AppCore.CurrentPvfPack = pack;
            List<PvfItem> items = new List<PvfItem>();
            foreach (KeyValuePair<string, PvfItemStyle> list in ListStyles)
            {
                // Lists missing from the pack's file table are skipped, not treated as an error.
                if (!pack.FileTable.CodeFileDictionary.TryGetValue(list.Key, out Dictionary<int, string> codes))
                {
                    continue;
                }
                foreach (KeyValuePair<int, string> code in codes)
                {
                    // Equipment and stackable codes both become 物品_道具; only equipment is marked 装备
                    // in ItemType2, and the other lists get 0.
                    items.Add(new PvfItem
                    {
                        ItemCode = code.Key,
                        ItemName = pack.GetName(code.Value, true),
                        FilePath = code.Value,
                        ItemType = list.Value,
                        ItemType2 = list.Key == "equipment" ? PvfItemStyle2.装备 : 0
                    });
                }
            }
            // A null from OpenShopFile is taken as no shop items.
            List<PvfItem> shopItems = new ShopHelper().OpenShopFile();
            if (shopItems != null)
            {
                items.AddRange(shopItems);
            }
            return items.Count == 0 ? 0 : await new DnfCommon(null).ReplacePvfItems(items);
        }

        private void InitializeComponent()
        {
            base.Name = "FormImportPvf";
            this.Text = "从PVF导入";
            base.ClientSize = new Size(430, 145);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.TextPvfPath = new ButtonEdit();
            this.ComEncoding = new ComboBoxEdit();
            this.BtnImport = new SimpleButton();
            base.Controls.Add(new LabelControl { Text = "PVF目录：", Location = new Point(20, 24) });
            base.Controls.Add(new LabelControl { Text = "文本编码：", Location = new Point(20, 58) });
            this.TextPvfPath.Name = "TextPvfPath";
            this.TextPvfPath.Location = new Point(100, 21);
            this.TextPvfPath.Size = new Size(300, 20);
            this.ComEncoding.Name = "ComEncoding";
            this.ComEncoding.Location = new Point(100, 55);
            this.ComEncoding.Size = new Size(120, 20);
            this.ComEncoding.Properties.Items.AddRange(new object[] { EncodingType.TW, EncodingType.CN });
            this.ComEncoding.EditValue = EncodingType.TW;
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Text = "开始导入";
            this.BtnImport.Location = new Point(100, 92);
            this.BtnImport.Size = new Size(300, 30);
            base.Controls.Add(this.TextPvfPath);
            base.Controls.Add(this.ComEncoding);
            base.Controls.Add(this.BtnImport);
        }

        private ButtonEdit TextPvfPath;

        private ComboBoxEdit ComEncoding;

        private SimpleButton BtnImport;
    }
}
