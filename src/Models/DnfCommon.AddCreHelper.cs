/*
 * Adds balances or counters to game accounts and characters in the server database and reports
 * each outcome through AppCore.ShowMsg; the outer partial class can also empty the letter and
 * postal tables. A caller sets an AddCreHelper's type, unit, amount and target lists, then awaits
 * Adds. Adds converts the amount once through GetCreNumber, opens a connection, and for every
 * listed account or character runs one update and passes the affected row count to
 * AddCreAccountInfo or AddCreCharInfo. A count of zero is shown as a failure for that name, and
 * any exception ends the whole run with false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GMTool.Models.DnfSql.Enums;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.UI;
using GMTool.Models.UI.Enums;
using SqlSugar;

namespace GMTool.Models
{
    internal partial class DnfCommon
    {
        /// <summary>
        /// Left null when the constructor gets no client; the truncate methods below take their
        /// client as an argument instead of using this field.
        /// </summary>
        private readonly SqlSugarClient _db;

        public DnfCommon(SqlSugarClient db = null)
        {
            if (db != null)
            {
                this._db = db;
            }
        }

        /// <summary>
        /// Truncates the letter table through the given client and returns true only when the
        /// maintenance call reports true.
        /// </summary>
        internal bool DeleteAllLetter(SqlSugarClient db)
        {
            return db.DbMaintenance.TruncateTable("letter") == true;
        }

        internal bool DeleteAllPostal(SqlSugarClient db)
        {
            // Letters are truncated first and the result of that call is ignored; the return value
            // reflects only the postal truncation.
            db.DbMaintenance.TruncateTable("letter");
            return db.DbMaintenance.TruncateTable("postal") == true;
        }

        internal partial class AddCreHelper
        {
            /// <summary>
            /// Selects which column Adds updates; 点券 and 代币券 act on AccList, and every other value
            /// acts on CharList.
            /// </summary>
            public CreType CreType_;

            /// <summary>
            /// When 元, CreNumber is scaled by the configured ratio; otherwise it is used as a
            /// direct point count.
            /// </summary>
            public CreNumberType CreNumberType_;

            public int CreNumber;

            public List<SearchUserData> AccList;

            public List<CharacAllData> CharList;

            /// <summary>
            /// Separate from the outer class's field of the same name; Adds replaces it on each
            /// call.
            /// </summary>
            private SqlSugarClient _db;

            private uint GetCreNumber()
            {
                int result;
                // For 元 the amount is multiplied by GmtoolSet.CreRatio in checked arithmetic, so
                // 10 with a ratio of 100 gives 1000, while a product beyond int range throws
                // OverflowException, which Adds catches and reports.
                if (this.CreNumberType_ == CreNumberType.元)
                {
                    result = checked(this.CreNumber * AppCore.CurrentGameData.GmtoolSet.CreRatio);
                }
                else
                {
                    result = this.CreNumber;
                }
                return (uint)result;
            }

            private void AddCreAccountInfo(object accountname, uint cmdINT)
            {
                // cmdINT is the affected row count; zero means no row for this account matched, so
                // a failure message is shown instead.
                if (cmdINT == 0U)
                {
                    AppCore.ShowMsg("账号：" + (string)accountname + "充值失败", false, null);
                }
                else
                {
                    string text;
                    if (this.CreNumberType_ == CreNumberType.元)
                    {
                        // In 元 mode the message shows both the entered amount and the scaled
                        // total, recomputed through GetCreNumber.
                        text = string.Format("已为账号:{0} 充值{1}:{2}元 合计：{3}点", new object[]
                        {
                            accountname,
                            this.CreType_,
                            this.CreNumber,
                            (int)this.GetCreNumber()
                        });
                    }
                    else
                    {
                        text = string.Format("已为账号:{0} 充值{1}:{2}点", accountname, this.CreType_, this.CreNumber);
                    }
                    AppCore.ShowMsg(text, false, null);
                }
            }

            private void AddCreCharInfo(object characname, uint cmdINT)
            {
                if (cmdINT == 0U)
                {
                    AppCore.ShowMsg("角色：" + (string)characname + "充值失败", false, null);
                }
                else
                {
                    string text;
                    if (this.CreNumberType_ == CreNumberType.元)
                    {
                        text = string.Format("已为角色:{0} 充值{1}:{2}元 合计：{3}点", new object[]
                        {
                            characname,
                            this.CreType_,
                            this.CreNumber,
                            (int)this.GetCreNumber()
                        });
                    }
                    else
                    {
                        text = string.Format("已为角色:{0} 充值{1}:{2}点", characname, this.CreType_, this.CreNumber);
                    }
                    // Character messages also carry a hint to switch character and retry when the
                    // points do not show up.
                    text += " 若充值后未到账请先切换角色再充值";
                    AppCore.ShowMsg(text, false, null);
                }
            }

            private void ClearCreAccountInfo(object accountname)
            {
                // Only shows a message naming the account and CreType_; it changes no data itself.
                AppCore.ShowMsg(string.Format("账号：{0} {1}已清空", accountname, this.CreType_), false, null);
            }

            private void ClearCreCharInfo(object characName)
            {
                AppCore.ShowMsg(string.Format("角色：{0} {1}已清空", characName, this.CreType_), false, null);
            }

            public async Task<bool> Adds()
            {
                bool result;
                try
                {
                    // The amount is converted once before the loops, so an overflow aborts the run
                    // before any update is sent.
                    int num = (int)this.GetCreNumber();
                    // The connection targets taiwan_cain, and the statements below name their
                    // schema explicitly, so taiwan_billing and taiwan_cain_2nd tables are reached
                    // through the same client.
                    this._db = AppCore.NowSql.Db(Database.taiwan_cain, null, true);
                    if (this.CreType_ == CreType.点券 || this.CreType_ == CreType.代币券)
                    {
                        // Accounts are updated one at a time; if one update throws, the rest are
                        // skipped and updates already executed stay applied, since no transaction
                        // is opened here.
                        foreach (SearchUserData user in this.AccList)
                        {
                            switch (this.CreType_)
                            {
                                case CreType.代币券:
                                    {
                                        // Each statement adds num to the current column value in
                                        // SQL with parameters, so the stored amount grows rather
                                        // than being overwritten.
                                        this.AddCreAccountInfo(user.accountname, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_billing.cash_cera_point SET cera_point = cera_point+@num WHERE account =@uid", new SugarParameter("@num", num), new SugarParameter("@uid", user.UID))));
                                        break;
                                    }
                                case CreType.点券:
                                    {
                                        this.AddCreAccountInfo(user.accountname, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_billing.cash_cera SET cera = cera+@num WHERE account =@uid", new SugarParameter("@num", num), new SugarParameter("@uid", user.UID))));
                                        break;
                                    }
                            }
                        }
                    }
                    else
                    {
                        foreach (CharacAllData charData in this.CharList)
                        {
                            // CreType values without a case here send no update and show no
                            // message for the character.
                            switch (this.CreType_)
                            {
                                case CreType.SP:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain_2nd.skill SET remain_sp = remain_sp+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                                case CreType.TP:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain_2nd.skill SET remain_sfp_1st = remain_sfp_1st+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                                case CreType.QP技能点:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.charac_quest_shop SET qp = qp+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                                case CreType.胜点:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET win_point = win_point+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                                case CreType.疲劳值:
                                    {
                                        // Unlike the other cases, fatigue is read as an entity,
                                        // changed by AddPremium and written back whole; a missing
                                        // row yields a count of zero and thus a failure message.
                                        charac_stat charac_stat = await this._db.Queryable<charac_stat>("taiwan_cain.charac_stat").Where(a => a.charac_no == charData.charac_no).FirstAsync();
                                        charac_stat?.AddPremium(num);
                                        this.AddCreCharInfo(charData.charac_name, charac_stat == null ? 0U : (uint)(await this._db.Updateable<charac_stat>(charac_stat).ExecuteCommandAsync()));
                                        break;
                                    }
                                case CreType.胜利场次:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET win = win+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                                case CreType.失败场次:
                                    {
                                        this.AddCreCharInfo(charData.charac_name, (uint)(await this._db.Ado.ExecuteCommandAsync("UPDATE taiwan_cain.pvp_result SET lose = lose+@num WHERE charac_no =@no", new SugarParameter("@num", num), new SugarParameter("@no", charData.charac_no))));
                                        break;
                                    }
                            }
                        }
                    }
                    // True means the loops finished without an exception, even if some individual
                    // targets reported failure.
                    result = true;
                }
                catch (Exception ex)
                {
                    // Errors reaching here include a null target list, overflow in GetCreNumber
                    // and database failures.
                    AppCore.ShowMsg("充值错误：" + ex.Message, false, null);
                    result = false;
                }
                return result;
            }
        }
    }
}
