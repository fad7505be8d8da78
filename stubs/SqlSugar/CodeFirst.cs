// Stand-in for SqlSugar's CodeFirst (creating tables from entity classes) and DbMaintenance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SqlSugar
{
    public interface ICodeFirst
    {
        ICodeFirst SetStringDefaultLength(int length);
        void InitTables(params Type[] entityTypes);
    }

    public interface IDbMaintenance
    {
        List<string> GetDataBaseList(SqlSugarClient db);
        bool IsAnyTable(string tableName, bool isCache = true);
        bool TruncateTable(string tableName);
        bool DropTable(string tableName);
        bool CreateDatabase(string databaseName = null, string databaseDirectory = null);
    }

    internal class CodeFirstProvider : ICodeFirst
    {
        private readonly SqlSugarClient client;
        private int stringLength = 255;

        public CodeFirstProvider(SqlSugarClient client)
        {
            this.client = client;
        }

        public ICodeFirst SetStringDefaultLength(int length)
        {
            stringLength = length;
            return this;
        }

        /// <summary>Creates missing tables; adds missing columns to existing ones (never drops or alters).</summary>
        public void InitTables(params Type[] entityTypes)
        {
            var maintenance = (DbMaintenanceProvider)client.DbMaintenance;
            foreach (var type in entityTypes)
            {
                var map = client.Map(type);
                if (!maintenance.IsAnyTable(map.TableName))
                {
                    client.Execute(CreateTableSql(map), null);
                    continue;
                }
                var existing = new HashSet<string>(maintenance.GetColumnNames(map.TableName), StringComparer.OrdinalIgnoreCase);
                foreach (var column in map.Columns.Where(c => !existing.Contains(c.DbColumnName)))
                {
                    client.Execute("ALTER TABLE " + SqlSugarClient.Quote(map.TableName) + " ADD COLUMN " + ColumnSql(column, false), null);
                }
            }
        }

        private string CreateTableSql(EntityMap map)
        {
            var keys = map.PrimaryKeys.ToList();
            var inlineKey = client.IsSqlite && keys.Count == 1 && keys[0].IsIdentity;
            var parts = map.Columns.Select(c => ColumnSql(c, inlineKey)).ToList();
            if (keys.Count > 0 && !inlineKey)
                parts.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(k => SqlSugarClient.Quote(k.DbColumnName))) + ")");
            var sql = "CREATE TABLE " + SqlSugarClient.Quote(map.TableName) + " (\n  " + string.Join(",\n  ", parts) + "\n)";
            return client.IsSqlite ? sql : sql + " DEFAULT CHARSET=utf8mb4";
        }

        private string ColumnSql(EntityColumnInfo column, bool inlineKey)
        {
            var name = SqlSugarClient.Quote(column.DbColumnName);
            if (client.IsSqlite && column.IsIdentity && column.IsPrimarykey && inlineKey)
                return name + " INTEGER PRIMARY KEY AUTOINCREMENT";
            var type = column.PropertyInfo.PropertyType;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            // Reference types and Nullable<T> may hold null; value types may not unless marked.
            var nullable = column.IsNullable || (!column.IsPrimarykey && (!type.IsValueType || underlying != type));
            var sql = name + " " + (column.DataType ?? DataType(underlying, column.Length));
            sql += nullable ? " NULL" : " NOT NULL";
            if (column.IsIdentity && !client.IsSqlite)
                sql += " AUTO_INCREMENT";
            return sql;
        }

        private string DataType(Type type, int length)
        {
            var sqlite = client.IsSqlite;
            if (type.IsEnum)
                return sqlite ? "INTEGER" : "int";
            if (type == typeof(string))
                return sqlite ? "TEXT" : "varchar(" + (length > 0 ? length : stringLength) + ")";
            if (type == typeof(int) || type == typeof(uint))
                return sqlite ? "INTEGER" : "int";
            if (type == typeof(long) || type == typeof(ulong))
                return sqlite ? "INTEGER" : "bigint";
            if (type == typeof(short) || type == typeof(ushort))
                return sqlite ? "INTEGER" : "smallint";
            if (type == typeof(byte) || type == typeof(sbyte))
                return sqlite ? "INTEGER" : "tinyint";
            if (type == typeof(bool))
                return sqlite ? "INTEGER" : "tinyint(1)";
            if (type == typeof(DateTime))
                return sqlite ? "DATETIME" : "datetime";
            if (type == typeof(byte[]))
                return sqlite ? "BLOB" : "longblob";
            if (type == typeof(decimal))
                return sqlite ? "DECIMAL(18,4)" : "decimal(18,4)";
            if (type == typeof(double) || type == typeof(float))
                return sqlite ? "REAL" : "double";
            return sqlite ? "TEXT" : "varchar(" + stringLength + ")";
        }
    }

    internal class DbMaintenanceProvider : IDbMaintenance
    {
        private readonly SqlSugarClient client;

        public DbMaintenanceProvider(SqlSugarClient client)
        {
            this.client = client;
        }

        /// <summary>
        /// The db argument is ignored in this stub and the query goes through the owning client,
        /// unlike SqlSugar, which queries through the client passed in.
        /// </summary>
        public List<string> GetDataBaseList(SqlSugarClient db)
        {
            if (client.IsSqlite)
                return new List<string> { "main" };
            return client.Query<string>("SHOW DATABASES", null);
        }

        /// <summary>
        /// isCache is ignored in this stub, so every call queries sqlite_master or
        /// information_schema; SqlSugar can answer from a cached table list when it is true.
        /// </summary>
        public bool IsAnyTable(string tableName, bool isCache = true)
        {
            if (client.IsSqlite)
            {
                var count = client.Scalar("SELECT COUNT(1) FROM sqlite_master WHERE type = 'table' AND lower(name) = lower(@name)",
                    new[] { new KeyValuePair<string, object>("@name", tableName) });
                return Convert.ToInt64(count) > 0;
            }
            var schemaAndName = Split(tableName);
            var found = client.Scalar("SELECT COUNT(1) FROM information_schema.tables WHERE table_schema = COALESCE(@schema, DATABASE()) AND lower(table_name) = lower(@name)",
                new[] { new KeyValuePair<string, object>("@schema", (object)schemaAndName.Key ?? DBNull.Value), new KeyValuePair<string, object>("@name", schemaAndName.Value) });
            return Convert.ToInt64(found) > 0;
        }

        public bool TruncateTable(string tableName)
        {
            if (client.IsSqlite)
            {
                client.Execute("DELETE FROM " + SqlSugarClient.Quote(tableName), null);
                var hasSequence = client.Scalar("SELECT COUNT(1) FROM sqlite_master WHERE name = 'sqlite_sequence'", null);
                if (Convert.ToInt64(hasSequence) > 0)
                    client.Execute("DELETE FROM sqlite_sequence WHERE name = @name", new[] { new KeyValuePair<string, object>("@name", tableName) });
                return true;
            }
            client.Execute("TRUNCATE TABLE " + SqlSugarClient.Quote(tableName), null);
            return true;
        }

        public bool DropTable(string tableName)
        {
            client.Execute("DROP TABLE " + SqlSugarClient.Quote(tableName), null);
            return true;
        }

        public bool CreateDatabase(string databaseName = null, string databaseDirectory = null)
        {
            if (client.IsSqlite)
            {
                var directory = Path.GetDirectoryName(Path.GetFullPath(client.SqliteFile));
                if (!string.IsNullOrEmpty(directory))
                    Directory.CreateDirectory(directory);
                return true;
            }
            var name = databaseName ?? client.DatabaseName;
            // Identifiers cannot be parameters; Quote escapes the name.
            var builder = new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(client.CurrentConnectionConfig.ConnectionString) { Database = "" };
            using (var connection = new MySql.Data.MySqlClient.MySqlConnection(builder.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE DATABASE IF NOT EXISTS " + SqlSugarClient.Quote(name);
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }

        internal List<string> GetColumnNames(string tableName)
        {
            if (client.IsSqlite)
            {
                // PRAGMA cannot take parameters; Quote escapes the name.
                var rows = new List<string>();
                using (var connection = client.OpenConnection())
                using (var command = client.Command(connection, "PRAGMA table_info(" + SqlSugarClient.Quote(tableName) + ")", null))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(Convert.ToString(reader["name"]));
                }
                return rows;
            }
            var schemaAndName = Split(tableName);
            return client.Query<string>("SELECT column_name FROM information_schema.columns WHERE table_schema = COALESCE(@schema, DATABASE()) AND lower(table_name) = lower(@name)",
                new[] { new KeyValuePair<string, object>("@schema", (object)schemaAndName.Key ?? DBNull.Value), new KeyValuePair<string, object>("@name", schemaAndName.Value) });
        }

        private static KeyValuePair<string, string> Split(string tableName)
        {
            var dot = tableName.IndexOf('.');
            return dot < 0
                ? new KeyValuePair<string, string>(null, tableName.Trim('`'))
                : new KeyValuePair<string, string>(tableName.Substring(0, dot).Trim('`'), tableName.Substring(dot + 1).Trim('`'));
        }
    }
}
