using System;
using GMTool.Models.DnfSql.Enums;
using MySql.Data.MySqlClient;
using SqlSugar;

namespace GMTool.Models.Conf
{
	/// <summary>
	/// One saved MariaDB login (kept in the local SQLite table SqlUserData) and the factory for the
	/// clients of each game database.
	/// </summary>
	public class SqlUserData
	{
		public string IP { get; set; }

		public int Port { get; set; }

		public string User { get; set; }

		public string Passd { get; set; }

		public DateTime DataTime { get; set; }

		/// <summary>
		/// Connection string for one database (or none). Zero dates read as DateTime.MinValue, and
		/// found rows (not changed rows) are counted, which the callers' "== 1" checks rely on.
		/// </summary>
		internal string ConnectionString(string database)
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
			{
				Server = IP,
				Port = (uint)(Port > 0 ? Port : 3306),
				UserID = User,
				Password = Passd,
				SslMode = MySqlSslMode.None,
				AllowPublicKeyRetrieval = true,
				ConvertZeroDateTime = true,
				AllowUserVariables = true,
				UseAffectedRows = false,
				DefaultCommandTimeout = 600
			};
			if (!string.IsNullOrEmpty(database))
			{
				builder.Database = database;
			}
			return builder.ConnectionString;
		}

		/// <summary>
		/// A client on the given database. <paramref name="ext" /> reaches the client's
		/// ConfigureExternalServices; <paramref name="isAutoClose" /> is its IsAutoCloseConnection
		/// (the client opens a pooled connection per operation either way).
		/// </summary>
		public SqlSugarClient Db(Database db, ConfigureExternalServices ext = null, bool isAutoClose = true)
		{
			return new SqlSugarClient(new ConnectionConfig
			{
				ConnectionString = ConnectionString(db.ToString()),
				DbType = SqlSugar.DbType.MySql,
				IsAutoCloseConnection = isAutoClose,
				InitKeyType = InitKeyType.Attribute,
				ConfigureExternalServices = ext
			});
		}

		/// <summary>
		/// A client on the given database whose entities all map to <paramref name="tableName" />,
		/// e.g. to create the monthly auction_history_yyyyMM tables from a template class.
		/// </summary>
		public SqlSugarClient AddTableDb(Database db, string tableName)
		{
			return Db(db, new ConfigureExternalServices
			{
				EntityNameService = delegate(Type type, EntityInfo entity)
				{
					entity.DbTableName = tableName;
				}
			});
		}

		/// <summary>A new, unopened connection with no default database (the SQL names db.table).</summary>
		[SugarColumn(IsIgnore = true)]
		public MySqlConnection GetConn => new MySqlConnection(ConnectionString(null));
	}
}
