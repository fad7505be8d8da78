/*
 * Looks up how much in-game money characters or accounts hold and lists the results in a grid,
 * with one combo box choosing the source (背包, 仓库 or 邮件) and the other choosing the search style.
 * The search button disables the control and runs QueryGold on a thread-pool task. QueryGold picks
 * one of four helpers by style. Each helper parses the source, switches the grid's account and
 * character columns through Invoke, and runs SQL on the SqlSugar connection. Most helpers return
 * null when nothing is selected or the source is mail, and that null goes to the grid unchanged.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GMTool.Models;
using GMTool.Models.DnfSql;
using GMTool.Models.DnfSql.taiwan_cain;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.DnfSql.taiwan_login;
using GMTool.Models.UI;
using GMTool.PublicClass;
using GMTool.UI.Controls;
using GMTool.UI.Dock.UserTool.Panels.SearchGold;
using GMTool.UI.Exui;
using GMTool.UI.Exui.Grids;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GMTool.UI.Dock.UserTool.Panels
{
    public partial class SearchGoldEx : DevExpress.XtraEditors.XtraUserControl
    {
        public SearchGoldEx()
        {
            InitializeComponent();
            comSearchStyle.SelectedIndexChanged += comSearchStyle_SelectedIndexChanged; ;
            // Later code casts SelectedIndex straight to SearchStyle, so these items must be added
            // in the enum's declaration order for the index to name the right style.
            List<EnumberEntity> entities = EnumberHelper.EnumToList<SearchStyle>();
            foreach (var item in entities)
            {
                comSearchStyle.Properties.Items.Add(item.EnumName);
            }
        }

        private void SearchGoldEx_Load(object sender, EventArgs e)
        {
            gridEx1.ShowColumnHeaders = true;
            gridEx1.ShowSearchPanel = false;
            // SetGridViewColume toggles Columns[0] (accountname) and Columns[1] (charac_name) by
            // index, so inserting a column ahead of these two would change which columns it hides.
            gridEx1.AddColumns(new GridColumn[]
            {
                   new GridColumnEx{
                    FieldName="accountname",
                    AllowEdit=false,
                    HAlignment= DevExpress.Utils.HorzAlignment.Center,
                    Caption="账号"
                },
                new GridColumnEx{
                    FieldName="charac_name",
                    AllowEdit=false,
                    HAlignment= DevExpress.Utils.HorzAlignment.Center,
                    Caption="角色名",
                    Visible=true
                },
                new GridColumnEx{
                    FieldName="money",
                    AllowEdit=false,
                    HAlignment= DevExpress.Utils.HorzAlignment.Center,
                    Caption="涉案金额",
                    Visible=true
                },
                  new GridColumnEx{
                    FieldName="moneyCapitalize",
                    AllowEdit=false,
                    HAlignment= DevExpress.Utils.HorzAlignment.Center,
                    Caption="涉案金额大写",
                    Visible=true
                }
            });
            gridEx1.View.KeyDown += (s, ev) => { gridEx1.CheckedAll<GoldData>((KeyEventArgs)ev, true); };
            gridEx1.View.RowClick += View_RowClick;
        }

        private void View_RowClick(object sender, RowClickEventArgs e)
        {
            gridEx1.RowClick<GoldData>(e);
        }

        private void comSearchStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With the designer sizes, the amount box starts at 199 and is 89 wide, so the button
            // moves to 293. Otherwise it goes right after the style box, at 82 + 111 + 5 = 198.
            if ((SearchStyle)comSearchStyle.SelectedIndex == SearchStyle.大于等于此金额)
            {
                textGoldNumber.Visible = true;
                BtnSearch.Left = textGoldNumber.Left + textGoldNumber.Width + 5;
            }
            else
            {
                textGoldNumber.Visible = false;
                BtnSearch.Left = comSearchStyle.Left + comSearchStyle.Width + 5;
            }
        }

        private async void BtnSearch_Click(object sender, EventArgs e)
        {
            // Disables the whole control, so a second search cannot start while this one is
            // running.
            SetprogressState(1);
            try
            {
                // Task.Run puts QueryGold on a pool thread, which is why SetGridViewColume has to
                // marshal its column changes through Invoke.
                await Task.Run(() => QueryGold());
            }
            catch (Exception ex)
            {
                AppCore.ShowMsg(ex.Message, true);
            }
            // Runs after success and after a caught exception alike, so the control is always
            // re-enabled once the query ends.
            SetprogressState(0);
        }

        private async Task QueryGold()
        {
            List<GoldData> list = new List<GoldData>();
            // Every style uses this one taiwan_cain_2nd connection. The SQL strings reach the
            // other schemas through explicit prefixes such as taiwan_cain and d_taiwan.
            SqlSugarClient db = AppCore.NowSql.Db(GMTool.Models.DnfSql.Enums.Database.taiwan_cain_2nd, null, true);
            SearchStyle searchStyle = (SearchStyle)comSearchStyle.SelectedIndex;
            switch (searchStyle)
            {
                case SearchStyle.全服前20名:
                    list = await SearchMoney(db);
                    break;
                case SearchStyle.选中角色:
                    list = await SearchSelectCharac(db);
                    break;
                case SearchStyle.选中账号:
                    list = await SeachSelectUser(db);
                    break;
                case SearchStyle.大于等于此金额:
                    list = await SearchMoneyAtLeast(db);
                    break;
            }
            // Some helpers return null when there is no selection or the source is mail, and that
            // null is passed to SetDatas as is.
            gridEx1.SetDatas(list);
        }

        /// <summary>
        /// 循环
        /// </summary>
        /// <param name="vis"></param>
        private void SetprogressState(byte vis)
        {
            // Any non-zero value shows the progress panel and disables the control, and only 0
            // restores it.
            progressPanel1.Visible = vis != 0;
            this.Enabled = vis == 0;
        }

        /// <summary>
        /// 切换唯独用
        /// </summary>
        /// <param name="searchFrom"></param>
        private void SetGridViewColume(SearchFrom searchFrom)
        {
            // Invoke runs the delegate on the UI thread and blocks the pool thread until it
            // finishes, so the columns are switched before the query runs.
            Invoke(new MethodInvoker(delegate
            {
                switch (searchFrom)
                {
                    case SearchFrom.背包:
                        // Bag and mail queries fill charac_name, while warehouse queries fill
                        // accountname, so each branch shows only the name column that its rows
                        // actually carry.
                        gridEx1.View.Columns[0].Visible = false;
                        gridEx1.View.Columns[1].Visible = true;
                        break;
                    case SearchFrom.仓库:
                        gridEx1.View.Columns[0].Visible = true;
                        gridEx1.View.Columns[1].Visible = false;
                        break;
                    case SearchFrom.邮件:
                        gridEx1.View.Columns[0].Visible = false;
                        gridEx1.View.Columns[1].Visible = true;
                        break;
                }
                return;
            }));

        }

        private async Task<List<GoldData>> SearchMoney(SqlSugarClient db)
        {
            // Enum.Parse needs comSearchFrom.Text to match an enum name exactly. The designer
            // items do match, but any other text throws an ArgumentException, which
            // BtnSearch_Click shows as a message.
            SearchFrom searchFrom = (SearchFrom)Enum.Parse(typeof(SearchFrom), comSearchFrom.Text);
            SetGridViewColume(searchFrom);
            var sql = string.Empty;
            switch (searchFrom)
            {
                case SearchFrom.背包:
                    // In MySQL, WHERE A.money is true only for non-zero, non-NULL values, so rows
                    // with zero money are dropped before the 20 largest are taken.
                    sql = "set names latin1; select A.charac_no,A.money,B.charac_name from taiwan_cain_2nd.inventory A JOIN taiwan_cain.charac_info B ON B.charac_no=A.charac_no where A.money order by A.money desc limit 20";
                    break;
                case SearchFrom.仓库:
                    sql = "set names latin1;select A.m_id,A.money,B.accountname from taiwan_cain.account_cargo A JOIN d_taiwan.accounts B ON B.UID=A.m_id where A.money order by A.money desc limit 20";
                    break;
                case SearchFrom.邮件:
                    await db.Ado.ExecuteCommandAsync("set names latin1");//不设置编码后面会报错,是因为sql语句里拼出来的中文编码问题
                    // The left join keeps mail whose receive_charac_no matches no character.
                    // ToPageListAsync(1, 20) returns the first page of 20, which means the 20
                    // largest gold amounts.
                    return await db.Queryable<PostalSearch, charac_info>((A, B) =>
                    new JoinQueryInfos(JoinType.Left, B.charac_no == A.receive_charac_no)).OrderBy(A => A.gold, OrderByType.Desc).Select((A, B) => new GoldData
                    {
                        charac_name = B.charac_name,
                        charac_no = B.charac_no,
                        money = A.gold,
                        m_id = B.m_id
                    }).ToPageListAsync(1, 20);
            }
            // For the bag and warehouse queries, the encoding switch is part of the same SQL
            // string, not a separate command as in the mail branch.
            return await db.Ado.SqlQueryAsync<GoldData>(sql);
        }
        private async Task<List<GoldData>> SearchSelectCharac(SqlSugarClient db)
        {
            var characAllData = AppCore.CharacCheckData;
            // With no character selected, it shows a message and returns null, and the grid
            // receives that null.
            if (characAllData == null)
            {
                AppCore.ShowMsg("", true);
                return null;
            }
            SearchFrom searchFrom = (SearchFrom)Enum.Parse(typeof(SearchFrom), comSearchFrom.Text);
            SetGridViewColume(searchFrom);
            var sql = string.Empty;
            object parameters = null;
            switch (searchFrom)
            {
                case SearchFrom.背包:
                    sql = "set names latin1; select A.charac_no,A.money,B.charac_name from taiwan_cain_2nd.inventory A JOIN taiwan_cain.charac_info B ON B.charac_no=A.charac_no where A.charac_no =@charac_no";
                    parameters = new { charac_no = characAllData.charac_no };
                    break;
                case SearchFrom.仓库:
                    sql = "set names latin1;select A.m_id,A.money,B.accountname from taiwan_cain.account_cargo A JOIN d_taiwan.accounts B ON B.UID=A.m_id where A.m_id=@m_id";
                    // Warehouse money is stored per account, so the selected character's UID is
                    // bound to m_id instead of its charac_no.
                    parameters = new { m_id = characAllData.UID };
                    break;
                case SearchFrom.邮件:
                    // Mail is not searched for a single character: only a status is shown, and
                    // null is returned.
                    AppCore.ShowStatus("", false);
                    return null;
            }
            return await db.Ado.SqlQueryAsync<GoldData>(sql, parameters);
        }
        private async Task<List<GoldData>> SeachSelectUser(SqlSugarClient db)
        {
            var searchUserData = AppCore.UserCheckData;
            if (searchUserData == null)
            {
                AppCore.ShowMsg("", true);
                return null;
            }
            DnfCommon dnfCommon = new DnfCommon();
            List<int> characNos = await dnfCommon.GetCharacNosAsync(searchUserData.UID);
            // This check runs before the source is parsed. As a result, an account with no
            // characters also stops a warehouse search, even though that query never uses the
            // character numbers.
            if (characNos.Count == 0)
            {
                AppCore.ShowMsg("该账号：" + searchUserData.accountname + "没有角色!", true);
                return null;
            }
            SearchFrom searchFrom = (SearchFrom)Enum.Parse(typeof(SearchFrom), comSearchFrom.Text);
            SetGridViewColume(searchFrom);
            switch (searchFrom)
            {
                case SearchFrom.背包:
                    List<GoldData> list = new List<GoldData>();
                    // Runs one query per character, each awaited in turn. For example, an account
                    // with 3 characters makes 3 round trips, and the results are appended in the
                    // order of characNos.
                    foreach (var item in characNos)
                    {
                        var sql = "set names latin1; select A.charac_no,A.money,B.charac_name from taiwan_cain_2nd.inventory A JOIN taiwan_cain.charac_info B ON B.charac_no=A.charac_no where A.charac_no =@charac_no";
                        var data2 = await db.Ado.SqlQueryAsync<GoldData>(sql, new { charac_no = item });
                        list.AddRange(data2);
                    }
                    return list;
                case SearchFrom.仓库:
                    var sqlstr = "set names latin1;select A.m_id,A.money,B.accountname from taiwan_cain.account_cargo A JOIN d_taiwan.accounts B ON B.UID=A.m_id where A.m_id=@m_id";
                    // A single query covers the whole account, because warehouse rows are keyed by
                    // account UID.
                    return await db.Ado.SqlQueryAsync<GoldData>(sqlstr, new { m_id = searchUserData.UID });
                case SearchFrom.邮件:
                    // Breaks out to the final return, so mail again yields null.
                    AppCore.ShowStatus("", false);
                    break;
            }
            return null;
        }
        private async Task<List<GoldData>> SearchMoneyAtLeast(SqlSugarClient db)
        {
            // The amount box is only visible in this style, so its text is read here and nowhere
            // else.
            var minMoney = UtilConvert.ObjToInt(textGoldNumber.Text);
            SearchFrom searchFrom = (SearchFrom)Enum.Parse(typeof(SearchFrom), comSearchFrom.Text);
            SetGridViewColume(searchFrom);
            var sql = string.Empty;
            switch (searchFrom)
            {
                case SearchFrom.背包:
                    sql = "set names latin1; select A.charac_no,A.money,B.charac_name from taiwan_cain_2nd.inventory A JOIN taiwan_cain.charac_info B ON B.charac_no=A.charac_no where A.money >=@money";
                    break;
                case SearchFrom.仓库:
                    sql = "set names latin1;select A.m_id,A.money,B.accountname from taiwan_cain.account_cargo A JOIN d_taiwan.accounts B ON B.UID=A.m_id where A.money >=@money";
                    break;
                case SearchFrom.邮件:
                    AppCore.ShowStatus("", false);
                    return null;
            }
            // This query has no ORDER BY and no LIMIT, so every row at or above the minimum comes
            // back, in whatever order the database returns them.
            return await db.Ado.SqlQueryAsync<GoldData>(sql, new { money = minMoney });
        }

        /// <summary>
        /// The value order must match the order of the combo box items, because SelectedIndex is
        /// cast directly to this enum.
        /// </summary>
        private enum SearchStyle { 全服前20名, 选中角色, 选中账号, 大于等于此金额 }
    }
}
