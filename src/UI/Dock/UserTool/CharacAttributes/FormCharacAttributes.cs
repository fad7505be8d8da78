/*
 * Builds the character attributes dialog and saves edits made in it back to the game database. The
 * constructor puts a property grid with a description strip into the middle panel and wires the
 * Load, save and close handlers. Load shows the progress panel while GetInformation fills the grid
 * on a worker thread. Save runs ChangeInformation on a worker thread, which writes each editable
 * property of the grid's CharacExplainSS back with one UPDATE per column keyed by charac_no.
 */
using GMTool.Common;
using GMTool.Common.WinApi;
using GMTool.Models.DnfSql.Tables;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.UI;
using GMTool.UI.Dock.UserTool.UserInfo.CharacterAttributes;
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using MySql.Data.MySqlClient;
using System.Threading.Tasks;
using SqlSugar;
namespace GMTool.UI.Dock.UserTool.CharacAttributes
{
    public partial class FormCharacAttributes : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This field is not assigned in this class. It must be set before Load, because
        /// GetInformation reads its charac_no and charac_name on the worker thread.
        /// </summary>
        internal CharacAllData CharacData;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent. Its SelectedObject is the
        /// CharacExplainSS that ChangeInformation reads back.
        /// </summary>
        private readonly DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl;
        public FormCharacAttributes()
        {
            InitializeComponent();
            this.propertyGridControl = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();

            this.propertyGridControl.Parent = this.panelControl2;
            this.propertyGridControl.Dock = DockStyle.Fill;
            this.propertyGridControl.OptionsView.ShowFocusedFrame = false;

            // The description control docks below the grid in the same panel and shows help text
            // for the focused row of the linked grid.
            propertyDescriptionControl.Parent = this.panelControl2;
            propertyDescriptionControl.AutoHeight = true;           //自动调整大小
            propertyDescriptionControl.Dock = DockStyle.Bottom;     //位置          
            propertyDescriptionControl.PropertyGrid = this.propertyGridControl;

            this.Load += new EventHandler(this.FormCharacAttributes_Load);
            this.BtnClose.Click += new EventHandler(this.BtnClose_Click);
            this.BarSave.Click += new EventHandler(this.BarSave_Click);
        }

        #region UInt32 ParseInt(object Str)

        /// <summary>
        /// Returns the parsed number as a uint, or -1 for an empty string: "12" gives 12, and ""
        /// gives 4294967295, which callers cast back to int -1 in the default unchecked context.
        /// The value must be a string or the cast throws, and non-numeric text throws from Convert.
        /// </summary>
        private UInt32 ParseInt(object value)
        {
            int num;
            if ((String)value == string.Empty)
            {
                num = -1;
            }
            else
            {
                num = Convert.ToInt32(value);
            }
            return (UInt32)num;
        }
        /// <summary>
        /// Any conversion failure, including an empty string, yields 0. Negative input such as "-5"
        /// becomes 4294967291 and returns to -5 after the callers' int cast.
        /// </summary>
        private UInt32 ParseInt0(object Str)
        {
            int num;
            try
            {
                num = Convert.ToInt32(Str);
            }
            catch (Exception)
            {
                num = 0;
            }
            return (UInt32)num;
        }

        #endregion
        #region  static object StrSefault (object Str,object StrSefault)
        /// <summary>
        /// Returns Str unless it is the empty string, in which case the fallback is returned. Both
        /// arguments are cast to string, so other types throw.
        /// </summary>
        private static object StrSefault(object Str, object StrSefault)
        {
            var Str2 = "";
            #region  HHERROR
            //Str为空
            if ((string)Str == "")
            {
                Str2 = (string)StrSefault;
            }
            else
            {
                Str2 = (string)Str;
            }
            #endregion
            return Str2;
        }

        #endregion

        #region void BtnClose_Click(object sender, EventArgs e)
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #region Task<bool> ChangeInformation()
        /// <summary>
        /// Runs synchronously and wraps its bool in a finished Task, which is why BarSave_Click
        /// moves it to the pool with Task.Run. A null grid object or any exception shows a message
        /// and returns false.
        /// </summary>
        private Task<bool> ChangeInformation()
        {
            try
            {
                var Cs = (CharacExplainSS)this.propertyGridControl.SelectedObject;
                if (Cs == null)
                {
                    AppCore.ShowMsg("", true);
                    return Task.FromResult(false);
                }
                // Each column is written by its own statement in a fixed order, with no enclosing
                // transaction here. If one statement throws, the ones before it have already taken
                // effect and the method returns false.
                using (var db = AppCore.NowSql.Db(Database.d_taiwan))
                {
                    var cid = new SugarParameter("@cid", Cs.CID);
                    db.Ado.ExecuteCommand("set names latin1;");
                    string sqlstr = "set names latin1; Update taiwan_cain.charac_info SET charac_name = @value where charac_no = @cid";
                    // The name is re-encoded with GbkToLatin1New to match how GetInformation
                    // decodes it with Latin1ToGbkNew under the latin1 session.
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.角色名.GbkToLatin1New()), cid);
                    sqlstr = "Update taiwan_cain.charac_info SET lev = @value where charac_no = @cid";
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.Lev), cid);

                    sqlstr = "Update taiwan_cain.charac_stat SET luck_point = @value where charac_no = @cid";
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.幸运值), cid);
                    sqlstr = "Update taiwan_cain.charac_stat SET HP = @value where charac_no = @cid";
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.虚弱), cid);
                    sqlstr = string.Format("Update taiwan_cain.pvp_result SET pvp_grade = '{0}' where charac_no = @cid", (int)Cs.段位);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain.pvp_result SET win = '{0}' where charac_no = @cid", Cs.胜利场次);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain.pvp_result SET win = '{0}' where charac_no = @cid", Cs.胜利场次);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain.pvp_result SET lose = '{0}' where charac_no = @cid", Cs.失败场次);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain.pvp_result SET pvp_point = '{0}' where charac_no = @cid", Cs.胜点);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain_2nd.inventory SET money = '{0}' where charac_no = @cid", Cs.金币余额);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain_2nd.skill SET remain_sp_2nd = '{0}' where charac_no = @cid", Cs.SP总数);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain_2nd.skill SET remain_sp = '{0}' where charac_no = @cid", Cs.SP余额);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = string.Format("Update taiwan_cain.charac_quest_shop SET qp = '{0}' where charac_no = @cid", Cs.QP余额);
                    db.Ado.ExecuteCommand(sqlstr, cid);


                    sqlstr = string.Format("Update taiwan_cain.charac_info SET max_fatigue = '{0}' where charac_no = @cid", Cs.最大疲劳值);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    // Turns remaining fatigue back into spent fatigue, the inverse of
                    // GetInformation: max 156 with 126 remaining stores 30.
                    sqlstr = string.Format("Update taiwan_cain.charac_stat SET fatigue = '{0}' where charac_no = @cid", Cs.最大疲劳值 - Cs.剩余疲劳值);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                    sqlstr = "Update taiwan_cain.charac_stat SET fatigue_battery_charging = @value where charac_no = @cid";
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.疲劳电池充电), cid);
                    sqlstr = "Update taiwan_cain.charac_stat SET fatigue_grownup_buff = @value where charac_no = @cid";
                    db.Ado.ExecuteCommand(sqlstr, new SugarParameter("@value", Cs.疲劳成长Buff), cid);
                    sqlstr = string.Format("Update taiwan_cain.charac_stat SET add_slot_flag = '{0}' where charac_no = @cid", (int)Cs.左右槽);
                    db.Ado.ExecuteCommand(sqlstr, cid);
                }
                return Task.FromResult(true);
            }
            catch (Exception P)
            {
                AppCore.ShowMsg(P.Message, true);
                return Task.FromResult(false);
            }
        }
        #endregion
        
        //释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a hidden progress panel at the top, a fill panel that later receives the
        /// property grid, and a bottom panel holding the save and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.BarSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 66);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(378, 313);
            this.panelControl2.TabIndex = 9;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "加载中...请稍后";
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(0, 0);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(378, 66);
            this.progressPanel1.TabIndex = 8;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnClose);
            this.panelControl1.Controls.Add(this.BarSave);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 379);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(378, 40);
            this.panelControl1.TabIndex = 7;
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.Location = new System.Drawing.Point(299, 9);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(72, 26);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "退出";
            // 
            // BarSave
            // 
            this.BarSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BarSave.Location = new System.Drawing.Point(220, 9);
            this.BarSave.Name = "BarSave";
            this.BarSave.Size = new System.Drawing.Size(72, 26);
            this.BarSave.TabIndex = 0;
            this.BarSave.Text = "保存";
            // 
            // FormCharacAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 419);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.panelControl1);
            this.Name = "FormCharacAttributes";
            this.Text = "角色属性";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private async void FormCharacAttributes_Load(object sender, EventArgs e)
        {
            this.progressPanel1.Visible = true;
            // GetInformation blocks on database I/O, so it runs on the pool. The await resumes on
            // the UI thread, so hiding the panel afterwards is done on the right thread.
            await Task.Run(this.GetInformation);
            this.progressPanel1.Visible = false;
        }
        private async void BarSave_Click(object sender, EventArgs e)
        {
            this.progressPanel1.Visible = true;
            bool saved = await Task.Run(this.ChangeInformation);
            // On failure ChangeInformation has already shown the error, so the panel is hidden to
            // let the user edit and retry.
            if (saved)
            {
                base.Close();
            }
            else
            {
                this.progressPanel1.Visible = false;
            }
        }


        //*************************************************
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.SimpleButton BarSave;
    }
}
