// Stand-in for SqlSugar's SqlSugarClient: connections, entity maps and the entry points to the builders.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using MySql.Data.MySqlClient;

namespace SqlSugar
{
    public interface ISqlSugarClient : IDisposable
    {
        IAdo Ado { get; }
        ICodeFirst CodeFirst { get; }
        IDbMaintenance DbMaintenance { get; }
        ISugarQueryable<T> Queryable<T>();
        ISugarQueryable<T> Queryable<T>(string shortName);
        ISugarQueryable<T, T2> Queryable<T, T2>(Expression<Func<T, T2, JoinQueryInfos>> joinExpression);
        ISugarQueryable<T, T2, T3, T4> Queryable<T, T2, T3, T4>(Expression<Func<T, T2, T3, T4, JoinQueryInfos>> joinExpression);
        ISugarQueryable<T> SqlQueryable<T>(string sql);
        IInsertable<T> Insertable<T>(T insertObj);
        IInsertable<T> Insertable<T>(T[] insertObjs);
        IInsertable<T> Insertable<T>(List<T> insertObjs);
        IUpdateable<T> Updateable<T>();
        IUpdateable<T> Updateable<T>(T updateObj);
        IUpdateable<T> Updateable<T>(List<T> updateObjs);
        IDeleteable<T> Deleteable<T>();
        IDeleteable<T> Deleteable<T>(T deleteObj);
        IDeleteable<T> Deleteable<T>(List<T> deleteObjs);
        void Close();
    }

    /// <summary>
    /// Opens a pooled connection per operation, so clients that are never closed hold nothing.
    /// A `SET NAMES x` sent through Ado is remembered and applied to later connections of this client.
    /// </summary>
    public class SqlSugarClient : ISqlSugarClient
    {
        private static readonly Regex SetNames = new Regex(@"(?:^|;)\s*set\s+names\s+['""`]?(\w+)['""`]?\s*(?=;|$)", RegexOptions.IgnoreCase);
        private readonly Dictionary<Type, EntityMap> maps = new Dictionary<Type, EntityMap>();
        private string charset;

        public SqlSugarClient(ConnectionConfig config)
        {
            CurrentConnectionConfig = config ?? throw new ArgumentNullException(nameof(config));
            Ado = new AdoProvider(this);
            CodeFirst = new CodeFirstProvider(this);
            DbMaintenance = new DbMaintenanceProvider(this);
        }

        public ConnectionConfig CurrentConnectionConfig { get; }

        public IAdo Ado { get; }

        public ICodeFirst CodeFirst { get; }

        public IDbMaintenance DbMaintenance { get; }

        internal bool IsSqlite => CurrentConnectionConfig.DbType == DbType.Sqlite;

        public ISugarQueryable<T> Queryable<T>() => new SugarQueryable<T>(this, QueryState.Single(this, typeof(T), null));

        /// <summary>A name containing a dot is taken as the table name, otherwise as the table's alias.</summary>
        public ISugarQueryable<T> Queryable<T>(string shortName) => new SugarQueryable<T>(this, QueryState.Single(this, typeof(T), shortName));

        public ISugarQueryable<T, T2> Queryable<T, T2>(Expression<Func<T, T2, JoinQueryInfos>> joinExpression) =>
            new SugarQueryable<T, T2>(this, QueryState.Join(this, joinExpression));

        public ISugarQueryable<T, T2, T3, T4> Queryable<T, T2, T3, T4>(Expression<Func<T, T2, T3, T4, JoinQueryInfos>> joinExpression) =>
            new SugarQueryable<T, T2, T3, T4>(this, QueryState.Join(this, joinExpression));

        public ISugarQueryable<T> SqlQueryable<T>(string sql) => new SugarQueryable<T>(this, QueryState.Sql(sql));

        public IInsertable<T> Insertable<T>(T insertObj) => new SugarInsertable<T>(this, new List<T> { insertObj });

        public IInsertable<T> Insertable<T>(T[] insertObjs) => new SugarInsertable<T>(this, new List<T>(insertObjs ?? new T[0]));

        public IInsertable<T> Insertable<T>(List<T> insertObjs) => new SugarInsertable<T>(this, new List<T>(insertObjs ?? new List<T>()));

        public IUpdateable<T> Updateable<T>() => new SugarUpdateable<T>(this, null);

        public IUpdateable<T> Updateable<T>(T updateObj) => new SugarUpdateable<T>(this, new List<T> { updateObj });

        public IUpdateable<T> Updateable<T>(List<T> updateObjs) => new SugarUpdateable<T>(this, new List<T>(updateObjs ?? new List<T>()));

        public IDeleteable<T> Deleteable<T>() => new SugarDeleteable<T>(this, null);

        public IDeleteable<T> Deleteable<T>(T deleteObj) => new SugarDeleteable<T>(this, new List<T> { deleteObj });

        public IDeleteable<T> Deleteable<T>(List<T> deleteObjs) => new SugarDeleteable<T>(this, new List<T>(deleteObjs ?? new List<T>()));

        /// <summary>Connections are closed after every operation; nothing stays open.</summary>
        public void Close()
        {
        }

        /// <summary>
        /// Disposing does nothing here, because Close is empty and no connection is kept between
        /// operations; SqlSugar's client closes its own open connection when disposed.
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        internal EntityMap Map(Type type)
        {
            lock (maps)
            {
                EntityMap map;
                if (!maps.TryGetValue(type, out map))
                {
                    map = EntityMap.Build(type, CurrentConnectionConfig.ConfigureExternalServices);
                    maps[type] = map;
                }
                return map;
            }
        }

        /// <summary>`name` → `` `name` ``, `db.name` → `` `db`.`name` ``.</summary>
        internal static string Quote(string name)
        {
            var parts = name.Split('.');
            for (var i = 0; i < parts.Length; i++)
                parts[i] = "`" + parts[i].Trim('`').Replace("`", "``") + "`";
            return string.Join(".", parts);
        }

        /// <summary>Notes a `SET NAMES` in the SQL; for SQLite, removes it (SQLite has no such statement).</summary>
        internal string PrepareSql(string sql)
        {
            var matches = SetNames.Matches(sql);
            if (matches.Count == 0)
                return sql;
            if (IsSqlite)
                return SetNames.Replace(sql, ";").Trim().Trim(';').Trim();
            charset = matches[matches.Count - 1].Groups[1].Value.ToLowerInvariant();
            return sql;
        }

        /// <summary>
        /// A new connection is opened for every command, whatever IsAutoCloseConnection says, so
        /// session state such as temporary tables or user variables never survives from one call to
        /// the next; only a character set noted by PrepareSql is carried over. SqlSugar with
        /// IsAutoCloseConnection false reuses one connection until it is closed.
        /// </summary>
        internal DbConnection OpenConnection()
        {
            DbConnection connection;
            if (IsSqlite)
            {
                var text = Regex.Replace(CurrentConnectionConfig.ConnectionString, @"(^|;)\s*DataSource\s*=", "$1Data Source=", RegexOptions.IgnoreCase);
                connection = new SqliteConnection(text);
            }
            else
            {
                var builder = new MySqlConnectionStringBuilder(CurrentConnectionConfig.ConnectionString);
                if (charset != null)
                    builder.CharacterSet = charset;
                connection = new MySqlConnection(builder.ConnectionString);
            }
            connection.Open();
            return connection;
        }

        internal DbCommand Command(DbConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            command.CommandTimeout = 600;
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = pair.Key.StartsWith("@") ? pair.Key : "@" + pair.Key;
                    parameter.Value = pair.Value ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        internal int Execute(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            sql = PrepareSql(sql);
            if (sql.Length == 0)
                return 0;
            using (var connection = OpenConnection())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        internal object Scalar(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            sql = PrepareSql(sql);
            using (var connection = OpenConnection())
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteScalar();
        }

        internal List<T> Query<T>(string sql, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            sql = PrepareSql(sql);
            using (var connection = OpenConnection())
            using (var command = Command(connection, sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                // Statements such as SET NAMES give result sets without columns; skip them.
                while (reader.FieldCount == 0)
                {
                    if (!reader.NextResult())
                        return new List<T>();
                }
                return Materializer.Read<T>(reader);
            }
        }

        /// <summary>The database named in a MySQL connection string.</summary>
        internal string DatabaseName => IsSqlite ? "main" : new MySqlConnectionStringBuilder(CurrentConnectionConfig.ConnectionString).Database;

        internal string SqliteFile
        {
            get
            {
                var text = Regex.Replace(CurrentConnectionConfig.ConnectionString, @"(^|;)\s*DataSource\s*=", "$1Data Source=", RegexOptions.IgnoreCase);
                return new SqliteConnectionStringBuilder(text).DataSource;
            }
        }
    }
}
