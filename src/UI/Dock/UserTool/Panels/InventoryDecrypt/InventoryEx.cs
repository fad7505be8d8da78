/*
 * Hosts a tabbed editor for one character's inventory. Twelve child grids, one per tab page, are
 * filled from database rows that an InventoryHelper decrypts, and the same helper holds the state
 * that money edits and saving later act on. Search clears every grid, then loads and decrypts on a
 * thread-pool task, routing label and page-enable changes back through Invoke. Switching tabs
 * refreshes the status bar and the money editor from the grid and record that tab belongs to. The
 * edit-mode check item switches all grids and the money field between read-only and editable
 * together, and Save, after a confirmation, hands the helper's data back to be stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GMTool.Ext;
using GMTool.UI.EditForm.Ey;
using GMTool.EditForm.DnfSql;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpressEx;
using GMTool.UI;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Enums;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfDecrypt;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.UI;
using SqlSugar;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Grid.GridColumns;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Grid.GridViews;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt.Data;

namespace GMTool.UI.Dock.UserTool.Panels.InventoryDecrypt
{
    public partial class InventoryEx : XtraUserControl
    {
        /// <summary>
        /// Content control for the quick bar page; the ten GridInventoryEx fields differ only by
        /// the GridStyles value given in the constructor.
        /// </summary>
        private GridInventoryEx tabGridShortcutBarData;
        private GridInventoryEx tabGridEquipmentData;
        private GridInventoryEx tabGridStackableData;
        private GridInventoryEx tabGridMaterialScienceData;
        private GridInventoryEx tabGridSubOccupationData;
        private GridInventoryEx tabGridQuestData;
        private GridInventoryEx tabGridEquipslotData;
        private GridInventoryEx tabGridCreEquipentData;
        /// <summary>
        /// The avatar and pet pages use their own control types and are filled from row lists
        /// queried during the load, not from a decrypted blob.
        /// </summary>
        private AvatarItemsEx tabGridAvatarItemsData;
        private CreItemsEx tabGridCreItemsData;
        private GridInventoryEx tabGridCharacCargoData;
        private GridInventoryEx tabGridAccountCargoData;
        /// <summary>
        /// Decrypted state for the last searched character, shared by the load, the money handler
        /// and Save; null means nothing usable is loaded, and Save refuses to run while it is null.
        /// </summary>
        private InventoryHelper inventoryHelper;

        #region 窗体初始化

        public InventoryEx()
        {
            // Each grid fills its page, and GridStyles is the only setting that tells one
            // GridInventoryEx instance apart from another.
            tabGridShortcutBarData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.快捷栏,
            };
            tabGridEquipmentData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.装备,
            };
            tabGridStackableData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.消耗品,
            };
            tabGridMaterialScienceData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.材料,
            };
            tabGridSubOccupationData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.副职业,
            };
            tabGridQuestData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.任务,
            };
            tabGridEquipslotData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.已穿戴,
            };
            tabGridCreEquipentData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.宠物装备,
            };
            tabGridCharacCargoData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.角色仓库,
            };
            tabGridAccountCargoData = new GridInventoryEx()
            {
                Dock = DockStyle.Fill,
                GridStyles = GridStyle.账号仓库,
            };
            tabGridAvatarItemsData = new AvatarItemsEx()
            {
                Dock = DockStyle.Fill,
            };
            tabGridCreItemsData = new CreItemsEx()
            {
                Dock = DockStyle.Fill,
            };
            // The tab pages below are created inside InitializeComponent, so the grids can only be
            // placed into them after this call; the grids themselves can be built earlier because
            // they do not depend on it.
            InitializeComponent();
            this.tabGridShortcutBarDatas.Controls.Add(tabGridShortcutBarData);
            this.tabgridEqu.Controls.Add(tabGridEquipmentData);
            this.tabGridStackable.Controls.Add(tabGridStackableData);
            this.tabGridMaterialScienceDatas.Controls.Add(tabGridMaterialScienceData);
            this.tabGridSubOccupationDatas.Controls.Add(tabGridSubOccupationData);
            this.tabGridQuestDatas.Controls.Add(tabGridQuestData);
            this.tabGridEquipslotDatas.Controls.Add(tabGridEquipslotData);
            this.tabGridCreEquipent.Controls.Add(tabGridCreEquipentData);
            this.tabGridCharacCargo.Controls.Add(tabGridCharacCargoData);
            this.tabGridAccountCargo.Controls.Add(tabGridAccountCargoData);
            this.tabGridAvatarItems.Controls.Add(tabGridAvatarItemsData);
            this.tabGridCreItemsEx.Controls.Add(tabGridCreItemsData);
            // These three handlers are attached in code, while the save and search buttons are
            // wired inside InitializeComponent.
            this.CheckedGoInEditPattern.CheckedChanged += CheckedGoInEditPattern_CheckedChanged;
            this.TabIndex.SelectedPageChanged += TabIndex_SelectedPageChanged;
            this.TextMoney.EditValueChanged += TextMoney_EditValueChanged;
        }

        /// <summary>
        /// Writes an edited money value back into the record the current tab shows: the account
        /// cargo row on the account cargo tab, the inventory row on every other tab. UpdateGridInfo
        /// and LoadInventory also assign EditValue, so this runs then too and stores the value just
        /// read back into the same record.
        /// </summary>
        private void TextMoney_EditValueChanged(object sender, EventArgs e)
        {
            // TabIndex here is the XtraTabControl field declared with new in the designer, not the
            // inherited tab-order property; its selected page index is compared against TabStyle.
            if (this.TabIndex.SelectedTabPageIndex == (int)TabStyle.账号仓库)
            {
                if (inventoryHelper != null && inventoryHelper.account_cargo != null)
                {
                    inventoryHelper.account_cargo.money = SqlSugar.UtilConvert.ObjToInt(this.TextMoney.EditValue);
                }
            }
            else 
            {
                if (inventoryHelper != null && inventoryHelper.inventory != null)
                {
                    inventoryHelper.inventory.money = SqlSugar.UtilConvert.ObjToInt(this.TextMoney.EditValue);
                }
            }
        }

        private void TabIndex_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            UpdateGridInfo();
        }

        /// <summary>
        /// The selected page index is cast straight to TabStyle, so the enum values must keep the
        /// order of TabPages.AddRange in InitializeComponent. Each branch puts that page's button
        /// state text into the status bar and decides whether the money editor is shown.
        /// </summary>
        private void UpdateGridInfo()
        {
            TabStyle i = (TabStyle)this.TabIndex.SelectedTabPageIndex;
            switch (i)
            {
                case TabStyle.快捷栏:
                    this.BarState.Caption = tabGridShortcutBarData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        // Every branch that shows money resets SaveStatus on the helper before
                        // filling the editor, and only when the record it reads is loaded.
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        // Assigning EditValue raises TextMoney_EditValueChanged, which writes the
                        // same number back into inventory.money.
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.装备:
                    this.BarState.Caption = tabGridEquipmentData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.消耗品:
                    this.BarState.Caption = tabGridStackableData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.材料:
                    this.BarState.Caption = tabGridMaterialScienceData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.副职业:
                    this.BarState.Caption = tabGridSubOccupationData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.任务:
                    this.BarState.Caption = tabGridQuestData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.已穿戴:
                    this.BarState.Caption = tabGridEquipslotData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                case TabStyle.宠物装备:
                    this.BarState.Caption = tabGridCreEquipentData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.inventory != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "背包金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.inventory.money;
                    }
                    break;
                // Pet, avatar and character cargo pages hide the money editor and leave the
                // helper's state untouched.
                case TabStyle.宠物:
                    this.BarState.Caption = tabGridCreItemsData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Never;
                    break;
                case TabStyle.时装:
                    this.BarState.Caption = tabGridAvatarItemsData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Never;
                    break;
                case TabStyle.角色仓库:
                    this.BarState.Caption = tabGridCharacCargoData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Never;
                    break;
                // If account_cargo is still null, for example during a load before the account
                // cargo query runs, the editor stays visible with the caption and value the
                // previous tab left in it.
                case TabStyle.账号仓库:
                    this.BarState.Caption = tabGridAccountCargoData.GetButtonStateStr();
                    this.TextMoney.Visibility = BarItemVisibility.Always;
                    if (inventoryHelper != null && inventoryHelper.account_cargo != null)
                    {
                        this.inventoryHelper.SaveStatus = false;
                        this.TextMoney.Caption = "仓库金币：";
                        this.TextMoney.EditValue = this.inventoryHelper.account_cargo.money;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fans the check state out to all twelve child controls and the money editor; the designer
        /// starts TextMoney disabled, so money can only be typed while edit mode is checked.
        /// </summary>
        private void CheckedGoInEditPattern_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.tabGridShortcutBarData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridEquipmentData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridStackableData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridMaterialScienceData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridSubOccupationData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridQuestData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridEquipslotData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridCreEquipentData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridAvatarItemsData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridCreItemsData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridCharacCargoData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.tabGridAccountCargoData.GoInEditPattern(this.CheckedGoInEditPattern.Checked);
            this.TextMoney.Enabled = this.CheckedGoInEditPattern.Checked;
        }

        #endregion

        #region 功能按钮

        /// <summary>
        /// 执行此方法时禁止界面操作]
        /// </summary>
        private void SetVisibility(byte vis)
        {
            // A value of 0 re-enables the control and hides the progress panel; any other value,
            // for example 1, disables the whole control, shows the panel and blanks every grid,
            // the character label and the money field, so the previous character's rows are gone
            // before a new load starts.
            this.Enabled = vis == 0;
            this.progressPanel1.Visible = vis != 0;
            if (vis != 0)
            {
                this.tabGridShortcutBarData.Grid.SetDatas(null);
                this.tabGridEquipmentData.Grid.SetDatas(null);
                this.tabGridStackableData.Grid.SetDatas(null);
                this.tabGridMaterialScienceData.Grid.SetDatas(null);
                this.tabGridSubOccupationData.Grid.SetDatas(null);
                this.tabGridQuestData.Grid.SetDatas(null);
                this.tabGridEquipslotData.Grid.SetDatas(null);
                this.tabGridCreEquipentData.Grid.SetDatas(null);
                this.tabGridAvatarItemsData.Grid.SetDatas(null);
                this.tabGridCreItemsData.Grid.SetDatas(null);
                this.tabGridCharacCargoData.Grid.SetDatas(null);
                this.tabGridAccountCargoData.Grid.SetDatas(null);
                this.LabelNowCharacName.Caption = "...";
                this.TextMoney.EditValue = "";
            }
        }

        /// <summary>
        /// Same enable and progress-panel toggle as SetVisibility, but it keeps every grid's
        /// contents, which is why the save path uses it.
        /// </summary>
        private void SetModeInfo(byte start)
        {
            this.progressPanel1.Visible = start != 0;
            this.Enabled = start == 0;
        }

        private async void BtnSearch_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The clearing runs on the UI thread before the background load begins.
            SetVisibility(1);//禁止操作
            try
            {
                // LoadInventory runs on a thread-pool thread; an exception it throws surfaces at
                // this await and is shown as a message, and SetVisibility(0) then runs on both
                // paths.
                await Task.Run(LoadInventory);
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true);
            }
            SetVisibility(0);
        }

        /// <summary>
        /// Replaces the helper at the start, then sets it back to null when no character is
        /// selected or the character has no inventory bytes. If Decrypt returns false the helper
        /// keeps the raw row but no grid, label or further query is touched, so the pages stay as
        /// empty as SetVisibility(1) left them.
        /// </summary>
        private async Task LoadInventory()
        {
            this.inventoryHelper = new InventoryHelper();
            var charData = AppCore.CharacCheckData;
            if (charData == null)
            {
                AppCore.ShowInfo("请选择角色査看");
                this.inventoryHelper = null;
                return;
            }
            // Every query in this load goes through this one client for the taiwan_cain_2nd
            // database.
            var sqlSugarClient = AppCore.NowSql.Db(Database.taiwan_cain_2nd);
            var _Inventory = await sqlSugarClient.Queryable<Inventory>().Where(it => it.charac_no == charData.charac_no).FirstAsync();
            // A zero-length inventory array is handled the same as a missing row or a null column.
            if (_Inventory == null || _Inventory.inventory == null || _Inventory.inventory.Length == 0)
            {
                AppCore.ShowInfo("此角色未有人背包数据");
                this.inventoryHelper = null;
                return;
            }
            else
            {
                this.inventoryHelper.inventory = _Inventory;
                if (this.inventoryHelper.Decrypt())
                {
                    // The eight sections decrypted from the one inventory blob fill the first
                    // eight pages; the remaining pages come from separate queries below.
                    this.tabGridShortcutBarData.Grid.SetDatas(this.inventoryHelper.shortcutBarData.ItemDatas);
                    this.tabGridEquipmentData.Grid.SetDatas(this.inventoryHelper.equipmentData.ItemDatas);
                    this.tabGridStackableData.Grid.SetDatas(this.inventoryHelper.stackableData.ItemDatas);
                    this.tabGridMaterialScienceData.Grid.SetDatas(this.inventoryHelper.materialData.ItemDatas);
                    this.tabGridSubOccupationData.Grid.SetDatas(this.inventoryHelper.skillSlot.ItemDatas);
                    this.tabGridQuestData.Grid.SetDatas(this.inventoryHelper.questData.ItemDatas);
                    this.tabGridEquipslotData.Grid.SetDatas(this.inventoryHelper.equipSlot.ItemDatas);
                    this.tabGridCreEquipentData.Grid.SetDatas(this.inventoryHelper.CreEquipentInventoryData.ItemDatas);
                    // Label and money editor are changed through Invoke; the UpdateGridInfo call
                    // inside it runs before account_cargo is queried, so on the account cargo tab
                    // it finds that record still null.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.LabelNowCharacName.Caption = "当前角色：" + charData.charac_name;
                        this.TextMoney.EditValue = _Inventory.money;
                        this.UpdateGridInfo();
                    });
                    // Avatar and creature rows are plain lists filtered by charac_no and are
                    // stored on the helper as queried, without decryption.
                    this.inventoryHelper.User_ItemsList = await sqlSugarClient.Queryable<User_Items>().Where(a => a.charac_no == charData.charac_no).ToListAsync();
                    this.tabGridAvatarItemsData.Grid.SetDatas(this.inventoryHelper.User_ItemsList);
                    this.inventoryHelper.CreatureItemsList = await sqlSugarClient.Queryable<Creature_Items>().Where(a => a.charac_no == charData.charac_no).ToListAsync();
                    this.tabGridCreItemsData.Grid.SetDatas(this.inventoryHelper.CreatureItemsList);
                    //扩展仓库
                    this.inventoryHelper.charac_inven_expand = await sqlSugarClient.Queryable<charac_inven_expand>().Where(a => a.charac_no == charData.charac_no).FirstAsync();
                    // DecryptCargo's result decides whether the character cargo page can be
                    // selected; on false the page is disabled and its grid stays empty.
                    if (this.inventoryHelper.DecryptCargo())
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.tabGridCharacCargo.PageEnabled = true;
                        });
                        this.tabGridCharacCargoData.Grid.SetDatas(this.inventoryHelper.charEcargo.ItemDatas);
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.tabGridCharacCargo.PageEnabled = false;
                        });
                    }
                    // Account cargo is matched on the character's UID against m_id rather than on
                    // charac_no, so characters with the same UID load the same row.
                    this.inventoryHelper.account_cargo = await sqlSugarClient.Queryable<account_cargo>().Where(a => a.m_id == charData.UID).FirstAsync();
                    if (this.inventoryHelper.DecryptAccountCargo())
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.tabGridAccountCargo.PageEnabled = true;
                        });
                        this.tabGridAccountCargoData.Grid.SetDatas(this.inventoryHelper.accEcargo.ItemDatas);
                        // Writes the account cargo row count to the console only; nothing on
                        // screen depends on it.
                        Console.WriteLine("Count:" + this.inventoryHelper.accEcargo.ItemDatas.Count);
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            this.tabGridAccountCargo.PageEnabled = false;
                        });
                    }
                }
            }
        }

        private async void BtnSaveClick(object sender, ItemClickEventArgs e)
        {
            // A completed search is required; the helper is null before the first search and after
            // a search that found no character or no inventory.
            if (this.inventoryHelper == null)
            {
                AppCore.ShowInfo("请选择角色并点击查询");
                return;
            }
            // Edit mode is cleared here, before the prompt, so it stays off even if the user then
            // answers anything other than Yes.
            this.CheckedGoInEditPattern.Checked = false;
            if (AppCore.ShowInfo("你确定要保存并上传这个背包吗?") != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            // SetModeInfo rather than SetVisibility, so the edited rows stay visible while saving
            // runs on a thread-pool thread.
            SetModeInfo(1);//禁止操作
            await Task.Run(Save);
            SetModeInfo(0);
        }

        private async Task Save()
        {

            // Only a true result is reported; a false result shows nothing from this method.
            var r = await this.inventoryHelper.Save();
            if (r) AppCore.ShowMsg("保存成功", false);
        }

        #endregion

        /// <summary>
        /// Each value is a page's position in TabIndex.TabPages, and UpdateGridInfo and
        /// TextMoney_EditValueChanged cast SelectedTabPageIndex to it, so adding or reordering
        /// pages needs the same change here, e.g. moving the account cargo page off index 11 would
        /// break its money handling.
        /// </summary>
        private enum TabStyle
        {
            快捷栏 = 0,
            装备 = 1,
            消耗品 = 2,
            材料 = 3,
            副职业 = 4,
            任务 = 5,
            已穿戴 = 6,
            宠物装备 = 7,
            宠物 = 8,
            时装 = 9,
            角色仓库 = 10,
            账号仓库 = 11,
        }

    }
}
