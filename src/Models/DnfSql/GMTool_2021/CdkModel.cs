/*
 * SqlSugar row for the cdk_model table that also feeds a grid. It holds a code, three currency
 * amounts, timestamps, the owning account and character, and a compressed JSON list of PostalSend
 * items. The name fields keep the stored text in private fields and decode it with Latin1ToGbkNew
 * for display. SetObj and ToItems are the only writer and reader of Obj. SetObj keeps ItemsCount
 * in step with the list, and InitCdkey fills Cdk with a random code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Text;
using DevExpressEx.Grids;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using Newtonsoft.Json;
using SqlSugar;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	[SugarTable("cdk_model")]
	public class CdkModel : GridExData, ICloneable
	{
		/// <summary>
		/// Holds the stored form: CdkName and CdkNameGrid decode it on read, CdkNameDb passes it
		/// through unchanged.
		/// </summary>
		private string cdkName;

		private string characName;

		[SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
		public int ModelId { get; set; }

		[Display(Name = "CDK名称")]
		[SugarColumn(IsIgnore = true)]
		public string CdkName
		{
			get
			{
				return this.cdkName.Latin1ToGbkNew();
			}
			set
			{
				this.cdkName = value;
			}
		}

		/// <summary>
		/// The stored form of CdkName (GBK bytes as latin1 text): the column that is read and written.
		/// </summary>
		[SugarColumn(ColumnName = "CdkName")]
		public string CdkNameDb
		{
			get
			{
				return this.cdkName;
			}
			set
			{
				this.cdkName = value;
			}
		}

		[JsonIgnore]
		[SugarColumn(IsIgnore = true)]
		public string CdkNameGrid
		{
			get
			{
				return this.cdkName.Latin1ToGbkNew();
			}
			set
			{
				// Encodes the display text with GbkToLatin1New before storing, so grid edits reach
				// the column in stored form.
				this.CdkName = value.GbkToLatin1New();
			}
		}

		[SugarColumn(IsNullable = true)]
		public byte[] Obj { get; set; }

		public void SetObj(List<PostalSend> items)
		{
			// A null or empty list clears Obj and sets the count to zero, so ToItems later returns
			// an empty list.
			if (items == null || items.Count == 0)
			{
				this.Obj = null;
				this.ItemsCount = 0;
				return;
			}
			this.ItemsCount = items.Count;
			// Serializes to JSON, encodes with Encoding.Default, then compresses; ToItems reverses
			// these steps with the same encoding, so both sides must change together.
			this.Obj = Encoding.Default.GetBytes(JsonConvert.SerializeObject(items)).Compress();
		}

		[Display(Name = "道具数量")]
		public int ItemsCount { get; set; }

		public int FromId { get; set; }

		[JsonIgnore]
		[Display(Name = "道具数量")]
		[SugarColumn(IsIgnore = true)]
		public string PostalCountStr
		{
			get
			{
				return this.ItemsCount.ToString() + "  (双击:查看/修改)";
			}
		}

		/// <summary>
		/// Never throws: missing data gives an empty list, and any failure while decompressing or
		/// parsing shows a message naming the Cdk and also gives an empty list.
		/// </summary>
		public List<PostalSend> ToItems()
		{
			List<PostalSend> result;
			try
			{
				List<PostalSend> list = new List<PostalSend>();
				if (this.Obj == null || this.Obj.Length == 0)
				{
					result = list;
				}
				else
				{
					list = JsonConvert.DeserializeObject<List<PostalSend>>(Encoding.Default.GetString(this.Obj.Decompress()));
					// Deserializing the JSON literal null yields null, which is replaced by an
					// empty list.
					result = ((list == null) ? new List<PostalSend>() : list);
				}
			}
			catch (Exception)
			{
				AppCore.ShowMsg("该CDK：" + this.Cdk + " 道具信息已经损坏", false, null);
				result = new List<PostalSend>();
			}
			return result;
		}


		[SugarColumn(IsNullable = true)]
		public string Cdk { get; set; }

		[Display(Name = "金币")]
		public int Money { get; set; }

		[Display(Name = "点券")]
		public int Cre { get; set; }

		[Display(Name = "代币券")]
		public int Point { get; set; }

		public DateTime AddTime { get; set; }

		[JsonIgnore]
		[Display(Name = "添加时间")]
		[SugarColumn(IsIgnore = true)]
		public string AddTimeStr
		{
			get
			{
				DateTime addTime = this.AddTime;
				// The "yyy" pattern prints at least three year digits, so 2024 still prints as
				// 2024.
				return addTime.ToString("yyy-MM-dd HH:mm:ss");
			}
		}

		public DateTime UpdateTime { get; set; }

		[JsonIgnore]
		[Display(Name = "修改时间时间")]
		[SugarColumn(IsIgnore = true)]
		public string UpdateTimeStr
		{
			get
			{
				DateTime updateTime = this.UpdateTime;
				return updateTime.ToString("yyy-MM-dd HH:mm:ss");
			}
		}

		[Display(Name = "使用时间")]
		public DateTime OverTime { get; set; }

		[JsonIgnore]
		[SugarColumn(IsIgnore = true)]
		public string OverTimeStr
		{
			get
			{
				DateTime overTime = this.OverTime;
				return overTime.ToString("yyy-MM-dd HH:mm:ss");
			}
		}

		public int UID { get; set; }

		public int Cid { get; set; }

		/// <summary>
		/// Unlike CdkName there is no separate stored-form property: the setter keeps the value as
		/// given and the getter decodes it.
		/// </summary>
		[SugarColumn(IsNullable = true)]
		public string charac_name
		{
			get
			{
				return this.characName.Latin1ToGbkNew();
			}
			set
			{
				this.characName = value;
			}
		}

		[SugarColumn(IsNullable = true)]
		public string accountname { get; set; }

		public void InitCdkey()
		{
			// All four sets give a 64-character alphabet (10 + 26 + 26 + 2), drawn 32 times.
			this.Cdk = CdkModel.GetRandomString(32, true, true, true, true, null);
		}

		/// <summary>
		/// Builds the alphabet from custom followed by each chosen set, then picks each character
		/// by reducing four fresh random bytes, read as a uint, modulo the alphabet length. For
		/// example, with 64 characters, a value of 70 picks index 6. Since 2^32 divides evenly by
		/// 64, every character is equally likely in that case.
		/// </summary>
		public static string GetRandomString(int length, bool useNum = false, bool useLow = false, bool useUpp = false, bool useSpe = false, string custom = null)
		{
			byte[] bytes = new byte[4];
			RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
			// Starts as null, so a length of zero or less returns null rather than an empty
			// string.
			string text = null;
			string alphabet = custom;
			if (useNum)
			{
				alphabet += "0123456789";
			}
			if (useLow)
			{
				alphabet += "abcdefghijklmnopqrstuvwxyz";
			}
			if (useUpp)
			{
				alphabet += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			}
			if (useSpe)
			{
				alphabet += "_*";
			}
			for (int i = 0; i < length; i++)
			{
				rng.GetBytes(bytes);
				text += alphabet.Substring((int)(BitConverter.ToUInt32(bytes, 0) % (uint)alphabet.Length), 1);
			}
			return text;
		}

		/// <summary>
		/// Shallow copy: the clone shares the same Obj byte array as the original.
		/// </summary>
		public object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>True for a template row, false for a generated code.</summary>
		public bool IsModel { get; set; }

		/// <summary>True once the code has been redeemed.</summary>
		public bool IsOver { get; set; }

		/// <summary>True once the code's items have been taken back.</summary>
		public bool RecoveryFlag { get; set; }
	}
}
