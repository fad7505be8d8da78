/*
 * Loads one account's figures into a property grid for editing and writes the edited values back
 * to the game databases. On load, a background task runs a single MySQL SELECT that left-joins
 * many tables on the account UID. It fills an AccountExplainSS object from the result and hands it
 * to the grid through Invoke. Save reads that same object back from the grid and runs a sequence
 * of statements through a SqlSugar client. The form closes only when addInfoAsync returns true,
 * and the progress panel stays visible while either background task runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using MySql.Data.MySqlClient;
using SqlSugar;
using GMTool.Models.UI;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.Entity.Account;
using GMTool.Models.DnfSql.Enums;

namespace GMTool.UI.Dock.UserTool.CharacAttributes
{
    public class FormUserAttributes : XtraForm
    {
        /// <summary>
        /// Must be assigned before the form loads, because AddAccount reads its accountname and
        /// UID.
        /// </summary>
        public SearchUserData UserData;
        /// <summary>
        /// Built in code rather than by the designer; its SelectedObject is the only link between
        /// the loaded data and what Save writes.
        /// </summary>
        readonly PropertyGridControl propertyGridControl;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.SimpleButton BarSave;
        /// <summary>
        /// InitializeComponent has to run first so that panelControl2 exists as the parent of both
        /// grid controls; the description control is bound to the grid so it follows the focused
        /// row.
        /// </summary>
        public FormUserAttributes()
        {
            InitializeComponent();
            propertyGridControl = new PropertyGridControl()
            {
                Parent = panelControl2,
                Dock = DockStyle.Fill,
            };
            var propertyDescriptionControl = new PropertyDescriptionControl()
            {
                Parent = panelControl2,
                AutoHeight = true,
                Dock = DockStyle.Bottom,
                PropertyGrid = propertyGridControl,
            };
            propertyGridControl.OptionsView.ShowFocusedFrame = false;
        }

        /// <summary>
        /// Called from the Load handler inside Task.Run, so it runs off the UI thread and must not
        /// touch controls directly.
        /// </summary>
        private void AddAccount()
        {
            MySqlConnection Command = null;
            try
            {
                var ObjAcc = new AccountExplainSS() { 游戏账号 = UserData.accountname, UID = UserData.UID.ToString() };
                Command = AppCore.NowSql.GetConn;
                Command.Open();
                MySqlCommand mySqlCommand = new MySqlCommand() { Connection = Command };
                // 老老实实的把需要查询的字段连接起来,由于数据字段非常的多,直接写出来会很难看
                string mySql = "b.last_login_date,c.cera,d.cera_point,e.money,b.login_ip,f.mac_addr,g.charac_slot_limit,sum(f.play_time),sum(f.play_count),sum(f.used_fatigue),sum(f.trade_cnt),z.play_count,z.play_time,z.used_fatigue,z.trade_cnt,x.accrue_cera,x.last_update_time,v.trade_gold_daily,v.dungeon_gain_gold,h.level,J.updt_date,K.avatar_coin";
                // The select list mixes sum() with plain columns and has no GROUP BY, so MySQL
                // returns one row. The f join supplies lifetime totals, and the z join is limited
                // to rows whose occ_date equals StrHelper.GetDay(), giving today's figures.
                mySqlCommand.CommandText = "SELECT " + mySql + " from d_taiwan.accounts a "
                    + "left join taiwan_login.login_account_3 b on b.m_id = a.UID "         // 上次登录时间、登出IP
                    + "left join taiwan_billing.cash_cera c on c.account = a.UID "            // 剩余点券
                    + "left join taiwan_billing.cash_cera_point d on d.account = a.UID "        // 代币
                    + "left join taiwan_cain.account_cargo e on e.m_id = a.UID "             // 金库
                    + "left join taiwan_login.member_play_info f on f.m_id = a.UID "          // 游戏天数、次数、疲劳
                    + "left join taiwan_cain.charac_view g on g.m_id = a.UID "            // 角色数量
                    + "left join taiwan_login.member_play_info z on z.m_id = a.UID and z.occ_date = '" + StrHelper.GetDay() + "' "                 // 今天游戏时长、次数、疲劳
                    + "left join taiwan_login.churn_member_info x on x.m_id = a.UID "          // 消费点券,扣点时间
                    + "left join taiwan_login.member_login v on v.m_id = a.UID "               // 每日获取金币
                    + "left join taiwan_login.gm_manifest h on h.m_id = a.UID "          // 权限
                    + "left join d_taiwan.member_info J on J.m_id = a.UID "              // 注册日期
                    + "left join taiwan_cain_2nd.member_avatar_coin K on K.m_id=a.UID"      // 时装硬币
                    + " where a.UID = " + ObjAcc.UID;

                // Columns are looked up by the literal text of the select expressions, such as
                // "sum(f.play_count)", because no aliases are given. Changing the select list
                // means changing these keys too.
                MySqlDataReader rows = mySqlCommand.ExecuteReader();
                if (rows.Read())
                {
                    ObjAcc.上次登录 = rows["last_login_date"].ToString();
                    ObjAcc.点券余额 = rows["cera"].ToString();
                    ObjAcc.代币券余额 = rows["cera_point"].ToString();
                    // A NULL column becomes "" through ToString, and StrSe then substitutes the
                    // default. For example, an account with no account_cargo row shows "暂未开通账号金库"
                    // instead of a blank.
                    ObjAcc.账号金库存款 = StrSe(rows["money"].ToString(), "暂未开通账号金库");
                    ObjAcc.登录IP = rows["login_ip"].ToString();
                    ObjAcc.登录MAC = rows["mac_addr"].ToString();
                    ObjAcc.角色数量上限 = Convert.ToString(rows["charac_slot_limit"]);
                    ObjAcc.累计登录次数 = StrSe(rows["sum(f.play_count)"].ToString(), "0");
                    string value = rows["sum(f.play_time)"].ToString();
                    // TimeSStoDay formats the summed play_time first, and the "0" default applies
                    // to its output rather than to the raw seconds.
                    ObjAcc.累计在线 = StrSe(StrHelper.TimeSStoDay(value), "0");
                    ObjAcc.今日登录次数 = StrSe(rows["play_count"].ToString(), "0");
                    ObjAcc.今日累计在线 = StrSe(StrHelper.TimeSStoDay(rows["play_time"].ToString()), "0");
                    ObjAcc.累计使用疲劳 = StrSe(rows["sum(f.used_fatigue)"].ToString(), "0");
                    ObjAcc.今日使用疲劳 = StrSe(rows["used_fatigue"].ToString(), "0");
                    ObjAcc.累计贸易中心 = StrSe(rows["sum(f.trade_cnt)"].ToString(), "0");
                    ObjAcc.今日贸易中心 = StrSe(rows["trade_cnt"].ToString(), "0");
                    ObjAcc.累计消费点券 = rows["accrue_cera"].ToString();
                    ObjAcc.消费点券时间 = StrHelper.UnixTimeToDateTime(rows["last_update_time"].ToString()).ToString();
                    ObjAcc.每日贸易金币 = StrSe(rows["trade_gold_daily"].ToString(), "0");
                    ObjAcc.地图获得金币 = StrSe(rows["dungeon_gain_gold"].ToString(), "0");
                    ObjAcc.注册日期 = rows["updt_date"].ToString();
                    // A non-empty level means a gm_manifest row exists. That integer is cast
                    // straight to GmGrade and 是否为GM is set true; otherwise the grade is 无 and
                    // 是否为GM keeps its initial value.
                    if (rows["level"].ToString() != "")
                    {
                        int i = Convert.ToInt32(rows["level"].ToString());
                        ObjAcc.权限等级 = (AccountExplainSS.GmGrade)i;
                        ObjAcc.是否为GM = true;
                    }
                    else
                    {
                        ObjAcc.权限等级 = AccountExplainSS.GmGrade.无;
                    }
                    ObjAcc.时装硬币 = StrSe(rows["avatar_coin"].ToString(), "0");
                }
                rows.Close();
                // Invoke marshals the assignment onto the UI thread and waits until the grid has
                // taken the object.
                this.Invoke((MethodInvoker)delegate
                   {
                       propertyGridControl.SelectedObject = ObjAcc;
                   });
                Command.Close();
            }
            catch (Exception ex)
            {
                // Command is null only if GetConn itself threw, hence the null-conditional close;
                // the error text is passed to ShowMsg with this form as owner.
                Command?.Close();
                AppCore.ShowMsg(ex.Message, true, this);
            }
        }
        /// <summary>
        /// Both arguments are cast to string, so callers pass ToString() results. For example, ""
        /// with default "0" returns "0", and "15" returns "15".
        /// </summary>
        private static string StrSe(Object Str, Object StrSefault)
        {
            string strV;
            if ((string)Str == "")
            {
                strV = (string)StrSefault;
            }
            else
            {
                strV = (string)Str;
            }
            return strV;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only designer components are disposed here; the grid and description control are child
        /// controls of panelControl2 and go with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout puts the progress panel at the top, the buttons at the bottom and
        /// panelControl2 filling the rest, and wires Load and both button clicks.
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
            this.panelControl2.Size = new System.Drawing.Size(397, 345);
            this.panelControl2.TabIndex = 12;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Caption = "加载中...请稍后";
            this.progressPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressPanel1.Location = new System.Drawing.Point(0, 0);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(397, 66);
            this.progressPanel1.TabIndex = 11;
            this.progressPanel1.Text = "progressPanel1";
            this.progressPanel1.Visible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.BtnClose);
            this.panelControl1.Controls.Add(this.BarSave);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 411);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(397, 40);
            this.panelControl1.TabIndex = 10;
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.Location = new System.Drawing.Point(316, 9);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(72, 26);
            this.BtnClose.TabIndex = 1;
            this.BtnClose.Text = "退出";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // BarSave
            // 
            this.BarSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BarSave.Location = new System.Drawing.Point(237, 9);
            this.BarSave.Name = "BarSave";
            this.BarSave.Size = new System.Drawing.Size(72, 26);
            this.BarSave.TabIndex = 0;
            this.BarSave.Text = "保存";
            this.BarSave.Click += new System.EventHandler(this.BarSave_Click);
            // 
            // FormUserAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 451);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.progressPanel1);
            this.Controls.Add(this.panelControl1);
            this.Name = "FormUserAttributes";
            this.Text = "账号属性";
            this.Load += new System.EventHandler(this.FormUserAttributes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// AddAccount catches its own exceptions, so the await normally completes and the progress
        /// panel is hidden again.
        /// </summary>
        private async void FormUserAttributes_Load(object sender, EventArgs e)
        {
           progressPanel1.Visible=true;
                await Task.Run(() =>
                {
                    AddAccount();
                });
          progressPanel1.Visible = false;

        }

        /// <summary>
        /// Task.Run unwraps the Task&lt;bool&gt; returned by the async lambda, so result is the
        /// plain bool. On failure the form stays open with the edited values so the user can retry.
        /// </summary>
        private async void BarSave_Click(object sender, EventArgs e)
        {

            progressPanel1.Visible=true;
                var result=await Task.Run(() =>
                {
                   return addInfoAsync();

                });
            if (result)
                this.Close();
 
            else
                progressPanel1.Visible = false;
        }
        /// <summary>
        /// Statements run one after another with no transaction, so an exception partway leaves the
        /// earlier updates applied and returns false.
        /// </summary>
        private async Task<bool> addInfoAsync()
        {
            var ObjAcc = (AccountExplainSS)propertyGridControl.SelectedObject;
            if (ObjAcc != null)
            {
                try
                {
                    // 3、账号表
                    using (var SqlClient = AppCore.NowSql.Db(Database.d_taiwan))
                    {
                        string str;

                        str = "Update d_taiwan.accounts SET accountname = @accountname where UID = @uid";
                        // A null account name is written as an empty string.
                        await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@accountname", ObjAcc.游戏账号 ?? ""), new SugarParameter("@uid", ObjAcc.UID));

                        // 4、GM权限表
                        try
                        {
                            // Any exception from the insert or delete is swallowed so the save
                            // continues. For a GM account, the update that follows still writes
                            // the chosen level whether or not the insert succeeded.
                            if (ObjAcc.是否为GM)
                            {

                                // The grade is interpolated as its integer value, while the UID
                                // goes in as a parameter.
                                str = $"insert into taiwan_login.gm_manifest (m_id,level) values(@uid,'{(int)ObjAcc.权限等级}')";
                            }
                            else
                            {
                                str = "delete from taiwan_login.gm_manifest where m_id = @uid";
                            }

                            await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@uid", ObjAcc.UID));
                        }
                        catch
                        {
                        }
                        if (ObjAcc.是否为GM)
                        {

                            str = $"Update taiwan_login.gm_manifest SET level = {(int)ObjAcc.权限等级} where m_id = @uid";
                            await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@uid", ObjAcc.UID));
                        }

                        // 5、账号金库表
                        str = "update taiwan_cain.account_cargo SET money = @money where m_id = @uid";
                        // The grid text is written as-is. An UPDATE that matches no row changes
                        // nothing, so accounts without an account_cargo row stay without one.
                        await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@money", ObjAcc.账号金库存款), new SugarParameter("@uid", ObjAcc.UID));

                        // 6、点券表
                        if (ObjAcc.点券余额 == "")
                        {
                            // Blank balances become "0" before writing, and this also changes the
                            // value held by the grid's object.
                            ObjAcc.点券余额 = "0";
                        }
                        str = "update taiwan_billing.cash_cera set cera= @cera where account = @uid";
                        await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@cera", ObjAcc.点券余额), new SugarParameter("@uid", ObjAcc.UID));

                        // 7、代币表
                        if (ObjAcc.代币券余额 == "")
                        {
                            ObjAcc.代币券余额 = "0";
                        }
                        str = "update taiwan_billing.cash_cera_point set cera_point= @cera_point where account = @uid";
                        await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@cera_point", ObjAcc.代币券余额), new SugarParameter("@uid", ObjAcc.UID));

                        // 修改时装硬币
                        str = "update taiwan_cain_2nd.member_avatar_coin set avatar_coin = @avatar_coin where m_id = @uid";
                        await SqlClient.Ado.ExecuteCommandAsync(str, new SugarParameter("@avatar_coin", ObjAcc.时装硬币), new SugarParameter("@uid", ObjAcc.UID));
                        

                    }

                    // Reached only after every statement above has completed without throwing.
                    return true;


                }
                catch (Exception catchInfo)
                {
                    AppCore.ShowMsg(catchInfo.Message, true, this);
                    return false;

                }


            }
            else
            {
                // A null SelectedObject, for example when loading failed, shows a message with
                // empty text and returns false so the form stays open.
                AppCore.ShowMsg("", true, this);
                return false;
            }
        }

    }
}
