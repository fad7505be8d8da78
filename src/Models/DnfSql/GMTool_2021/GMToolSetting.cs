/*
 * SqlSugar row holding the tool's settings: ratio, auction id, default user search, CDK recovery
 * options and form flags. The three text settings keep their stored text in private fields. Each
 * *Db property maps the real column and passes that text unchanged. Each display property is
 * ignored by SqlSugar and decodes the text with Latin1ToGbkNew.
 */
using GMTool.Models.DnfSql.Enums;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	[SugarTable("gmtool_setting")]
	public class GMToolSetting
	{
		private string postalSendName;

		private string postalSendText;

		private string defautSearchUserText;

		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int ID { get; set; }

		public int CreRatio { get; set; }

		public long Auction_goldOwID { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string PostalSendName
		{
			get
			{
				return this.postalSendName.Latin1ToGbkNew();
			}
			set
			{
				// The setter stores the value unchanged and only the getter decodes, so text set
				// here is read back through Latin1ToGbkNew.
				this.postalSendName = value;
			}
		}

		/// <summary>
		/// The stored forms (GBK bytes as latin1 text) of PostalSendName, PostalSendText and
		/// DefautSearchUserText: the columns that are read and written.
		/// </summary>
		[SugarColumn(ColumnName = "PostalSendName", IsNullable = true)]
		public string PostalSendNameDb { get { return this.postalSendName; } set { this.postalSendName = value; } }

		[SugarColumn(IsIgnore = true)]
		public string PostalSendText
		{
			get
			{
				// When nothing is stored, the built-in default letter text is returned; the other
				// two display properties decode the null field directly.
				return (this.postalSendText == null) ? "欢迎使用GMTool\r\nGMTool官方交流群：100000000\r\n官网：www.gmtool.example\r\n修改书信内容保存后才会生效哦" : this.postalSendText.Latin1ToGbkNew();
			}
			set
			{
				this.postalSendText = value;
			}
		}

		[SugarColumn(ColumnName = "PostalSendText", IsNullable = true)]
		public string PostalSendTextDb { get { return this.postalSendText; } set { this.postalSendText = value; } }

		public SearchUserType DefautSearchUserType { get; set; }

		[SugarColumn(IsIgnore = true)]
		public string DefautSearchUserText
		{
			get
			{
				return this.defautSearchUserText.Latin1ToGbkNew();
			}
			set
			{
				this.defautSearchUserText = value;
			}
		}

		[SugarColumn(ColumnName = "DefautSearchUserText", IsNullable = true)]
		public string DefautSearchUserTextDb { get { return this.defautSearchUserText; } set { this.defautSearchUserText = value; } }

		public CdkeyRecoveryStyle CdkeyRecoveryType { get; set; }

		public int CdkeyRecoveryItemNumber { get; set; }

		public bool FormSearchItemExIsSelects { get; set; }

		public bool CheckPostalStylEautomaticEdit { get; set; }
	}
}
