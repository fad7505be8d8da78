/*
 * A plain SqlSugar entity whose properties map one-to-one onto table columns, with no logic of its
 * own.
 */
using System;
using SqlSugar;
using Newtonsoft.Json;

namespace GMTool.Models.DnfSql.GMTool_2021
{
	public class Backups_charac_inven_expand
	{
		public Backups_charac_inven_expand()
		{

		}

		/// <summary>
		/// プライマリキj、gy
		/// </summary>		
		[SqlSugar.SugarColumn(IsPrimaryKey = true,IsIdentity = true)]
        public Int32 Id
        {
			// The key is marked as identity, so SqlSugar leaves it to the database on insert.
			get;
			set;
		}

        public Int32 FromId
        {
			get;
			set;
		}

        public Int32 charac_no
        {
			get;
			set;
		}

        /// <summary>
        /// The byte array columns are stored as raw binary and are neither checked nor parsed here.
        /// </summary>
        public Byte[] cargo 
        {
			get;
			set;
		}

        public Int32 cargo_capacity
        {
			get;
			set;
		}

        public Byte[] jewel
        {
			get;
			set;
		}

        /// <summary>
        /// Unlike the other slot columns, this one is a string.
        /// </summary>
        public string current_equipslot
        {
			get;
			set;
		}

        public Byte[] switch_equipslot
        {
			get;
			set;
		}

        public Byte[] expand_equipslot
        {
			get;
			set;
		}

        public Byte[] redeem_info
        {
			get;
			set;
		}
	}
}
