/*
 * Moves gold-auction goods between the tool's gmtool_2021 database and standalone SQLite .db
 * files. The export button copies every AuctionMain row into a newly created SQLite file. One
 * import button reads AuctionMain rows back from a chosen file; the other loads a list from
 * ConfCommon.GetAuctionMainsAsync. Both imports insert into gmtool_2021. Every path sets
 * auction_id to 0 before inserting, so rows never carry ids over from their source.
 */
#pragma warning disable
namespace GMTool.UI.Dock.auction_gold
{
    using DevExpress.XtraEditors;
    using Models.DnfSql;
    using Models.DnfSql.Enums;
    using Models.DnfSql.taiwan_cain_auction_gold;
    using SqlSugar;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class FormImportGoldItems : XtraForm
    {
        private GroupControl groupControl2;
        private SimpleButton BtnExportShopItem;
        private GroupControl groupControl1;
        private SimpleButton BtnImportNowShopItem;
        private SimpleButton BtnImportSelectShopItem;
        private System.ComponentModel.IContainer components = null;

        public FormImportGoldItems()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens a SQLite client on the given file path with auction_id mapped as an identity
        /// column, so rows inserted into the file are numbered by SQLite. IsAutoCloseConnection
        /// closes the connection after each operation.
        /// </summary>
        private SqlSugarClient ConnectToDb(string url)
        {
            string str = "DataSource=" + url;
            SqlSugarClient db = new SqlSugarClient(new ConnectionConfig { ConnectionString = str, DbType = DbType.Sqlite, IsAutoCloseConnection = true, InitKeyType = InitKeyType.Attribute, ConfigureExternalServices = new ConfigureExternalServices { EntityService = (type, column) => { if (column.PropertyName.Equals("auction_id")) column.IsIdentity = true; } } });
            db.DbMaintenance.CreateDatabase();
            return db;
        }

        /// <summary>
        /// Locks the form while an import runs.
        /// </summary>
        private void ShowLoading(bool isShow)
        {
            // Disabling the whole form blocks another button click while an import is pending.
            this.Enabled = !isShow;
            this.UseWaitCursor = isShow;
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl2 = new GroupControl();
            this.BtnExportShopItem = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.BtnImportNowShopItem = new SimpleButton();
            this.BtnImportSelectShopItem = new SimpleButton();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            base.SuspendLayout();
            this.groupControl2.Controls.Add(this.BtnExportShopItem);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0x6d);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(750, 0x7a);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "分享";
            this.BtnExportShopItem.Location = new System.Drawing.Point(0x38, 0x2a);
            this.BtnExportShopItem.Name = "BtnExportShopItem";
            this.BtnExportShopItem.Size = new System.Drawing.Size(0xc9, 0x26);
            this.BtnExportShopItem.TabIndex = 0;
            this.BtnExportShopItem.Text = "分享我的拍卖行商品为DB文件";
            this.BtnExportShopItem.Click += new EventHandler(this.BtnExportShopItem_Click);
            this.groupControl1.Controls.Add(this.BtnImportNowShopItem);
            this.groupControl1.Controls.Add(this.BtnImportSelectShopItem);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(750, 0x6d);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "导入";
            this.BtnImportNowShopItem.Location = new System.Drawing.Point(0x11e, 0x21);
            this.BtnImportNowShopItem.Name = "BtnImportNowShopItem";
            this.BtnImportNowShopItem.Size = new System.Drawing.Size(0xc9, 0x26);
            this.BtnImportNowShopItem.TabIndex = 1;
            this.BtnImportNowShopItem.Text = "导入默认商品";
            this.BtnImportNowShopItem.Click += new EventHandler(this.BtnImportNowShopItem_Click);
            this.BtnImportSelectShopItem.Location = new System.Drawing.Point(0x38, 0x21);
            this.BtnImportSelectShopItem.Name = "BtnImportSelectShopItem";
            this.BtnImportSelectShopItem.Size = new System.Drawing.Size(0xc9, 0x26);
            this.BtnImportSelectShopItem.TabIndex = 0;
            this.BtnImportSelectShopItem.Text = "选择DB文件导入商品";
            this.BtnImportSelectShopItem.Click += new EventHandler(this.BtnImportSelectShopItem_Click);            
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 0xe7);
            base.Controls.Add(this.groupControl2);
            base.Controls.Add(this.groupControl1);
            base.Name = "FormImportGoldItems";
            this.Text = "FormImportGoldItems";
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private async void BtnImportNowShopItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowLoading(true);
                // A null list means nothing could be loaded; the handler unlocks the form, shows a
                // message and returns.
                List<AuctionMain> list = await Models.ConfCommon.GetAuctionMainsAsync();
                if (list == null)
                {
                    this.ShowLoading(false);
                    AppCore.ShowMsg("////b2ErHkmjr0i6HOYzaQ==", false, null);
                    return;
                }
                else
                {
                    list.ForEach(delegate (AuctionMain it) {
                        // Zeroing auction_id before the insert means the imported rows do not keep
                        // the ids they had in the source list.
                        it.auction_id = 0;
                    });
                    this.ShowLoading(true);
                    SqlSugarClient scope = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                    // num is the inserted-row count reported to the user.
                    int num = await scope.Insertable<AuctionMain>(list).ExecuteCommandAsync();
                    this.ShowLoading(false);
                    AppCore.ShowMsg(string.Format("本次共导入：{0}个商品", num), false, null);
                }
            }
            catch (Exception exception)
            {
                AppCore.SetBusy(false);
                AppCore.ShowMsg(exception.Message, false, null);
            }
            // Reached on success and after a caught error. The null-list branch returns above and
            // unlocks the form itself.
            this.ShowLoading(false);
        }

        private async void BtnExportShopItem_Click(object sender, EventArgs e)
        {
            string exName = ".db";
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "拍卖行商品文件（*" + exName + "）|*"+ exName,
                FilterIndex = 0,
                RestoreDirectory = true,
                FileName = "拍卖行商品文件"
            };
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                AppCore.SetBusy(true);
                try
                {
                    SqlSugarClient scope = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                    List<AuctionMain> list = await scope.Queryable<AuctionMain>().ToListAsync();
                    // Exported rows also lose their ids, so the file's identity column numbers
                    // them from scratch.
                    list.ForEach(it => it.auction_id = 0);
                    // Any file already at the chosen path is deleted first, so the export writes
                    // into a new database instead of adding to rows from an earlier export.
                    System.IO.File.Delete(saveFileDialog.FileName);
                    // The next line creates the AuctionMain table in the new file, with string
                    // columns defaulting to length 200.
                    SqlSugarClient scope2 = this.ConnectToDb(saveFileDialog.FileName);
                    (scope2.CodeFirst.SetStringDefaultLength(200)).InitTables(typeof(AuctionMain));
                    await scope2.Insertable<AuctionMain>(list).ExecuteCommandAsync();
                    AppCore.SetBusy(false);
                    AppCore.ShowMsg("导出成功：" + saveFileDialog.FileName, false, null);
                }
                catch (Exception exception1)
                {
                    AppCore.SetBusy(false);
                    AppCore.ShowMsg(exception1.Message, false, null);
                }
            }
        }

        private async void BtnImportSelectShopItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog
            {
                Filter = "拍卖行商品文件|*.db"
            };
            if (op.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    AppCore.SetBusy(true);
                    SqlSugarClient scope = this.ConnectToDb(op.FileName);
                    // Reads every AuctionMain row from the chosen file. Its ids are then zeroed so
                    // gmtool_2021 does not receive the file's numbering.
                    List<AuctionMain> list =  await scope.Queryable<AuctionMain>().ToListAsync();
                    if (list == null)
                    {
                        AppCore.SetBusy(false);
                        AppCore.ShowMsg("////b2ErHkmjr0i6HOYzaQ==", true, null);
                    }
                    else
                    {
                        list.ForEach(delegate (AuctionMain it) {
                            it.auction_id = 0;
                        });
                        // The rows are inserted into gmtool_2021, the same database the export
                        // button reads from.
                        SqlSugarClient scope2 = AppCore.NowSql.Db(Database.gmtool_2021, null, true);
                        int num = await scope2.Insertable<AuctionMain>(list).ExecuteCommandAsync();
                        AppCore.SetBusy(false);
                        AppCore.ShowMsg(string.Format("本次共导入：{0}个商品", num), false, null);
                    }
                }
                catch (Exception exception)
                {
                    AppCore.SetBusy(false);
                    AppCore.ShowMsg(exception.Message, false, null);
                }
            }
        }
    }
}
