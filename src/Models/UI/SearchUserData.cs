/*
 * Row model for a user search list, holding account fields plus a login flag that the LoginState
 * property turns into an image. Checked and login_status carry NonUpdata.
 */
using GMTool.UI;
using System;
using System.Drawing;

namespace GMTool.Models.UI
{
	public class SearchUserData
	{
		public Image LoginState
		{
			get
			{
				// login_status false shows Res.LoggedOutImage and true shows Res.LoggedInImage.
				return (!this.login_status) ? Res.LoggedOutImage : Res.LoggedInImage;
			}
		}

		/// <summary>
		/// Builds a new two-element array on each call, naming Checked and LoginState, so a caller
		/// may change it without affecting later calls.
		/// </summary>
		public string[] GetNoUpdateLabelString()
		{
			return new string[2]
			{
				"Checked",
				"LoginState"
			};
		}

		public int UID
		{
			get;
			set;
		}

		public string accountname
		{
			get;
			set;
		}

		public string password
		{
			get;
			set;
		}

		public DateTime updt_date
		{
			get;
			set;
		}

		public string login_ip
		{
			get;
			set;
		}
		[NonUpdata]
		public bool login_status
		{
			get;
			set;
		}
		[NonUpdata]
		public bool Checked
		{
			get;
			set;
		}
	}
}
