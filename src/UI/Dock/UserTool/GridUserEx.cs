using System.Collections.Generic;
using DevExpress.Utils;
using DevExpressEx.Grids;
using GMTool.Models.UI;
using GMTool.UI.Exui.Grids;

namespace GMTool.UI.Dock.UserTool
{
	/// <summary>
	/// The account list of the account screen: rows of <see cref="SearchUserData"/> with a check column.
	/// The focused row is <see cref="CheckData"/>, the checked rows are <see cref="CheckAllDatas"/>.
	/// </summary>
	public class GridUserEx : GridEx<SearchUserData>
	{
		public GridUserEx()
		{
			AddColumns(
				new GridColumnEx { FieldName = "Checked", Caption = " ", Width = 15, AllowEdit = false },
				new GridColumnEx { FieldName = "LoginState", Caption = "在线", Width = 30, AllowEdit = false },
				new GridColumnEx { FieldName = "UID", Caption = "UID", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "accountname", Caption = "账号", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "login_ip", Caption = "登录IP", AllowEdit = false, HAlignment = HorzAlignment.Center },
				new GridColumnEx { FieldName = "updt_date", Caption = "注册日期", AllowEdit = false, HAlignment = HorzAlignment.Center });
		}

		/// <summary>The focused account, or null.</summary>
		public SearchUserData CheckData
		{
			get { return GetFocusedData; }
		}

		/// <summary>The checked accounts.</summary>
		public new List<SearchUserData> CheckAllDatas
		{
			get { return GetCheckedDatas(); }
		}

		/// <summary>Checks every account.</summary>
		public void CheckAllUserGird()
		{
			base.CheckAllDatas();
		}

		public void SetData(List<SearchUserData> datas)
		{
			SetDatas(datas);
		}
	}
}
