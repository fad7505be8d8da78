/*
 * Loads one character's stored attributes from the game database and shows them in the form's
 * property grid. GetInformation runs on a worker thread started by the Load handler and opens its
 * own MySQL connection. It issues one SELECT that left-joins the character, stat, mentor, guild,
 * PVP, inventory, skill and quest-shop tables on the number in CharacData. The first row is copied
 * into a CharacExplainSS object, with empty columns turned into defaults by the StrSefault,
 * ParseInt and ParseInt0 helpers, and the object is handed to the UI thread through Invoke. Any
 * exception closes the connection, shows the message and closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using SqlSugar;
using MySql.Data.MySqlClient;
using GMTool.Common;
using GMTool.Models.UI;
using GMTool.Models.DnfSql.Tables;
using GMTool.Models.DnfSql.Enums;
using GMTool.UI.Dock.UserTool.UserInfo.CharacterAttributes;
namespace GMTool.UI.Dock.UserTool.CharacAttributes
{
    public partial class FormCharacAttributes : XtraForm
    {

        void GetInformation()
        {
            MySqlConnection Conn = null;
            try
            {
                Conn = AppCore.NowSql.GetConn;
                Conn.Open();
                //字段
                string charac_info = "A.lev," +
                "B.last_play_time,B.village,B.last_play_dungeon_index,B.trade_gold_total,B.total_play_time,B.luck_point,B.trade_gold_daily,B.dungeon_play_count,B.fatigue_battery_charging,B.fatigue_grownup_buff,B.village_prev,B.HP,B.add_slot_flag";
                // Alias C is the mentor relation and CC is a second charac_info joined on
                // C.master_no, so CC.charac_name is the mentor's name rather than this
                // character's.
                string charac_members = ",CC.charac_name,C.exp,C.create_time,C.delete_time";
                string guild_member = ",D.guild_id,D.grade,DD.guild_name";
                string fatigue_a = ",A.max_fatigue,B.used_fatigue,B.fatigue";
                // E.last_play_time has the same name as B.last_play_time, so these two PVP columns
                // are read later by position (31 and 32), not by name.
                string pvp_result = ",E.pvp_grade,E.win,E.lose,E.pvp_point,E.avg_attacked_count,E.avg_deal_damage,E.avg_technic,E.last_play_time,E.play_time";
                string inventory = ",F.money";
                string skill = ",G.remain_sp_2nd,G.remain_sp,H.qp";
                //总字段
                string q = charac_info + charac_members + guild_member + fatigue_a + pvp_result + inventory + skill;
                //查询条件
                string w = string.Format("where A.charac_no = {0}", CharacData.charac_no);
                //总语句
                string s = ("select "
                    + q + " from "
                    + "taiwan_cain"
                    + '.' + "charac_info"
                    + " A left join " + "taiwan_cain" + '.' + "charac_stat" + " B on B.charac_no=A.charac_no"
                    + " left join " + "taiwan_cain" + '.' + "charac_members" + " C on C.charac_no=A.charac_no"
                    + " left join " + "taiwan_cain" + '.' + "charac_info" + " CC on CC.charac_no=C.master_no"
                    + " left join " + "d_guild" + '.' + "guild_member" + " D on D.charac_no = A.charac_no"
                    + " left join " + "d_guild" + '.' + "guild_info" + " DD on DD.guild_id=D.guild_id"
                    + " left join " + "taiwan_cain" + '.' + "pvp_result" + " E on E.charac_no=A.charac_no"
                    + " left join " + "taiwan_cain_2nd" + '.' + "inventory" + " F on F.charac_no=A.charac_no"
                    + " left join " + "taiwan_cain_2nd" + '.' + "skill" + " G on G.charac_no=A.charac_no"
                    + " left join " + "taiwan_cain" + '.' + "charac_quest_shop" + " H on H.charac_no=A.charac_no "
                    + w
                    );
                // The latin1 prefix sets the session character set for this command, so text
                // columns arrive latin1-decoded. The names are then re-decoded with
                // Latin1ToGbkNew, and ChangeInformation does the reverse with GbkToLatin1New
                // before writing.
                MySqlCommand MyDbCmd = new MySqlCommand("set names latin1;" + s, Conn);
                MySqlDataReader coder = MyDbCmd.ExecuteReader();
                //创建一个实体类
                var CS = new CharacExplainSS()
                {
                    角色名 = CharacData.charac_name,
                    CID = CharacData.charac_no.ToString(),
                };
                #region
                // Only the first row is used; with no matching character the grid is never
                // assigned and stays empty. Every join is a left join, so columns from missing
                // rows come back as DBNull, whose ToString is an empty string, and the defaults
                // below rely on that.
                if (coder.Read())
                {
                    CS.Lev = coder["lev"].ToString();
                    CS.最后在线 = Convert.ToString(StrSefault(coder["last_play_time"].ToString(), "0"));
                    // ParseInt turns an empty village into -1, after the int cast, before the town
                    // lookup.
                    CS.所在城镇 = AppCore.CurrentGameData.GetMemoTown((int)ParseInt(coder["village"].ToString()));//int
                    var Dungeon = coder["last_play_dungeon_index"].ToString();
                    Dungeon = AppCore.CurrentGameData.GetMemoMap(UtilConvert.ObjToInt(Dungeon));
                    CS.最后游戏副本 = Dungeon;
                    CS.总交易金币 = Convert.ToString(StrSefault(coder["trade_gold_total"].ToString(), "0"));
                    CS.累计在线 = StrHelper.TimeSStoDay(Convert.ToString(StrSefault(coder["total_play_time"].ToString(), "0")));
                    CS.幸运值 = coder["luck_point"].ToString();
                    CS.每日交易金币 = Convert.ToString(StrSefault(coder["trade_gold_daily"].ToString(), "0"));
                    CS.副本进入次数 = coder["dungeon_play_count"].ToString();
                    CS.疲劳电池充电 = coder["fatigue_battery_charging"].ToString();
                    CS.疲劳成长Buff = coder["fatigue_grownup_buff"].ToString();
                    CS.上一个城镇 = AppCore.CurrentGameData.GetMemoTown((int)ParseInt(coder["village_prev"].ToString()));//int
                    CS.虚弱 = coder["HP"].ToString();
                    // Unlike the fields read through ParseInt0, this conversion has no
                    // empty-string default, so an empty add_slot_flag raises an exception that
                    // ends in the catch block.
                    CS.左右槽 = (CharacExplainSS.EquaSlotType)Convert.ToInt32(coder["add_slot_flag"].ToString());//category	    
                    // Index 14 is CC.charac_name, the mentor's name; it is empty when the
                    // character has no charac_members row, which selects the 无 branch.
                    var P = coder[14].ToString();
                    #region
                    if (P != "")
                    {
                        CS.师傅 = StrHelper.Latin1ToGbkNew(P);
                        CS.经验 = coder["exp"].ToString();
                        CS.拜师时间 = coder["create_time"].ToString();
                        CS.师徒解除时间 = coder["delete_time"].ToString();
                    }
                    else
                    {
                        CS.师傅 = "无";
                    }
                    #endregion
                    var Guild_id = coder["guild_id"].ToString();
                    #region
                    // An empty guild_id means there is no guild_member row, so the guild id and
                    // rank stay unset and only the 无 placeholder is shown.
                    if (Guild_id != "")
                    {
                        CS.所属公会 = StrHelper.Latin1ToGbkNew(coder["guild_name"].ToString());
                        CS.GuildId = Guild_id;
                        CS.职位 = (CharacExplainSS.GuildLevel)Convert.ToInt32(coder["grade"].ToString());
                    }
                    else
                    {
                        CS.所属公会 = "无";
                    }
                    #endregion
                  
                    CS.最大疲劳值 = (int)ParseInt0(coder["max_fatigue"].ToString());
                    CS.已用疲劳值 = (int)ParseInt0(coder["used_fatigue"].ToString());
                    // The table stores fatigue spent, while the grid shows what is left: max 156
                    // with fatigue 30 gives 126. ChangeInformation writes max minus this value
                    // back.
                    CS.剩余疲劳值 = CS.最大疲劳值 - (int)ParseInt0(coder["fatigue"].ToString());

                    CS.段位 = (CharacExplainSS.PvpGrade)ParseInt0(coder["pvp_grade"].ToString());
                    CS.胜利场次 = (int)ParseInt0(coder["win"].ToString());
                    CS.失败场次 = (int)ParseInt0(coder["lose"].ToString());
                    CS.胜点 = (int)ParseInt0(coder["pvp_point"].ToString());
                    CS.平均攻击次数 = (int)ParseInt0(coder["avg_attacked_count"].ToString());
                    CS.平均造成伤害 = (int)ParseInt0(coder["avg_deal_damage"].ToString());
                    CS.平均技术 = (int)ParseInt0(coder["avg_technic"].ToString());
                    // Position 31 is E.last_play_time and 32 is E.play_time. Looking up the name
                    // last_play_time could resolve to B's column at position 1 instead.
                    CS.上次对决时间 = coder[31].ToString();
                    CS.PVP累计时间 = StrHelper.TimeSStoDay(coder[32].ToString());

                    CS.金币余额 = (int)ParseInt0(coder["money"].ToString());
                    CS.SP总数 = (int)ParseInt0(coder["remain_sp_2nd"].ToString());
                    CS.SP余额 = (int)ParseInt0(coder["remain_sp"].ToString());
                    CS.QP余额 = (int)ParseInt0(coder["qp"].ToString());
                    // This method runs off the UI thread, so the grid is assigned through Invoke.
                    Invoke(new MethodInvoker(() =>
                    propertyGridControl.SelectedObject = CS));
                }
                #endregion
                coder.Close();
                Conn.Close();
            }
            catch (Exception P)
            {
                Conn?.Close();
                AppCore.ShowMsg(P.Message, true);
                // Close is marshalled to the UI thread for the same reason as the grid assignment.
                Invoke(new MethodInvoker(Close));
            }
        }
    }
}
