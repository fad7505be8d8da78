// Stand-in for SqlSugar's Insertable, Updateable and Deleteable builders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace SqlSugar
{
    public interface IInsertable<T>
    {
        int ExecuteCommand();
        Task<int> ExecuteCommandAsync();
        Task<int> ExecuteReturnIdentityAsync();
        Task<T> ExecuteReturnEntityAsync();
        Task<bool> ExecuteCommandIdentityIntoEntityAsync();
    }

    public interface IUpdateable<T>
    {
        IUpdateable<T> SetColumns(Expression<Func<T, bool>> columns);
        IUpdateable<T> UpdateColumns(Expression<Func<T, object>> columns);
        IUpdateable<T> Where(Expression<Func<T, bool>> expression);
        int ExecuteCommand();
        Task<int> ExecuteCommandAsync();
    }

    public interface IDeleteable<T>
    {
        IDeleteable<T> Where(Expression<Func<T, bool>> expression);
        IDeleteable<T> In<PkType>(PkType primaryKeyValue);
        IDeleteable<T> In<PkType>(PkType[] primaryKeyValues);
        IDeleteable<T> In<PkType>(List<PkType> primaryKeyValues);
        IDeleteable<T> In<PkType>(Expression<Func<T, object>> inField, List<PkType> primaryKeyValues);
        Task<int> ExecuteCommandAsync();
    }

    internal class SugarInsertable<T> : IInsertable<T>
    {
        private readonly SqlSugarClient client;
        private readonly List<T> rows;
        private readonly EntityMap map;

        public SugarInsertable(SqlSugarClient client, List<T> rows)
        {
            this.client = client;
            this.rows = rows.Where(r => r != null).ToList();
            map = client.Map(typeof(T));
        }

        private List<EntityColumnInfo> Columns => map.Columns.Where(c => !c.IsIdentity).ToList();

        private string InsertSql(IList<T> batch, ParameterBag bag)
        {
            var columns = Columns;
            var values = batch.Select(row => "(" + string.Join(", ", columns.Select(c => bag.Add(c.PropertyInfo.GetValue(row)))) + ")");
            return "INSERT INTO " + SqlSugarClient.Quote(map.TableName) + " (" + string.Join(", ", columns.Select(c => SqlSugarClient.Quote(c.DbColumnName)))
                + ") VALUES " + string.Join(", ", values);
        }

        /// <summary>Multi-row INSERTs, a few hundred rows (and fewer than 30000 parameters) per statement.</summary>
        public int ExecuteCommand()
        {
            if (rows.Count == 0)
                return 0;
            var perStatement = Math.Max(1, Math.Min(500, 30000 / Math.Max(1, Columns.Count)));
            var total = 0;
            using (var connection = client.OpenConnection())
            {
                for (var start = 0; start < rows.Count; start += perStatement)
                {
                    var bag = new ParameterBag();
                    var sql = InsertSql(rows.Skip(start).Take(perStatement).ToList(), bag);
                    using (var command = client.Command(connection, sql, bag.Items))
                        total += command.ExecuteNonQuery();
                }
            }
            return total;
        }

        /// <summary>
        /// Runs the synchronous ExecuteCommand on a thread-pool thread. SqlSugar itself sends the
        /// command through ADO.NET's asynchronous calls. The other Task-returning members of these
        /// builders are wrapped the same way.
        /// </summary>
        public Task<int> ExecuteCommandAsync() => Task.Run(() => ExecuteCommand());

        /// <summary>Inserts each row alone and returns the identity of the last one.</summary>
        private long InsertWithIdentity(bool writeBack)
        {
            long last = 0;
            var identity = map.Identity;
            using (var connection = client.OpenConnection())
            {
                foreach (var row in rows)
                {
                    var bag = new ParameterBag();
                    using (var command = client.Command(connection, InsertSql(new[] { row }, bag), bag.Items))
                        command.ExecuteNonQuery();
                    // Only SQLite's last_insert_rowid() and MySQL's LAST_INSERT_ID() are issued
                    // here. SqlSugar itself chooses the identity query that fits each database it
                    // supports.
                    using (var command = client.Command(connection, client.IsSqlite ? "SELECT last_insert_rowid()" : "SELECT LAST_INSERT_ID()", null))
                        last = Convert.ToInt64(command.ExecuteScalar());
                    if (writeBack && identity != null && identity.PropertyInfo.CanWrite)
                        identity.PropertyInfo.SetValue(row, Values.FromDb(last, identity.PropertyInfo.PropertyType));
                }
            }
            return last;
        }

        public Task<int> ExecuteReturnIdentityAsync() => Task.Run(() => (int)InsertWithIdentity(false));

        public Task<T> ExecuteReturnEntityAsync() => Task.Run(() =>
        {
            InsertWithIdentity(true);
            return rows.FirstOrDefault();
        });

        public Task<bool> ExecuteCommandIdentityIntoEntityAsync() => Task.Run(() =>
        {
            InsertWithIdentity(true);
            return true;
        });
    }

    internal class SugarUpdateable<T> : IUpdateable<T>
    {
        private readonly SqlSugarClient client;
        private readonly List<T> rows;
        private readonly EntityMap map;
        private readonly ParameterBag bag = new ParameterBag();
        private readonly List<string> sets = new List<string>();
        private readonly List<string> wheres = new List<string>();
        private List<string> onlyColumns;

        public SugarUpdateable(SqlSugarClient client, List<T> rows)
        {
            this.client = client;
            this.rows = rows?.Where(r => r != null).ToList();
            map = client.Map(typeof(T));
        }

        private SqlExpression Translator() => new SqlExpression(client, bag, false);

        /// <summary>`it => it.c == value`: here `==` means assignment; `&&` joins several.</summary>
        public IUpdateable<T> SetColumns(Expression<Func<T, bool>> columns)
        {
            AddSets(SqlExpression.StripLambda(columns));
            return this;
        }

        private void AddSets(Expression e)
        {
            if (e.NodeType == ExpressionType.AndAlso)
            {
                AddSets(((BinaryExpression)e).Left);
                AddSets(((BinaryExpression)e).Right);
                return;
            }
            if (e.NodeType != ExpressionType.Equal)
                throw new NotSupportedException("SqlSugar stand-in: SetColumns must be `it => it.c == value`: " + e);
            var b = (BinaryExpression)e;
            var sql = Translator();
            sets.Add(SqlSugarClient.Quote(sql.ColumnName(b.Left)) + " = " + sql.Value(b.Right));
        }

        /// <summary>`it => new { A = it.A, … }` or `it => it.A`: only these columns are written.</summary>
        public IUpdateable<T> UpdateColumns(Expression<Func<T, object>> columns)
        {
            var body = SqlExpression.StripConvert(columns.Body);
            var names = new List<string>();
            if (body is NewExpression created && created.Members != null)
                names.AddRange(created.Members.Select(m => m.Name));
            else if (body is MemberInitExpression init)
                names.AddRange(init.Bindings.Select(m => m.Member.Name));
            else
                names.Add(Translator().ColumnName(body));
            onlyColumns = names.Select(n => map.Find(n)?.DbColumnName ?? n).ToList();
            return this;
        }

        public IUpdateable<T> Where(Expression<Func<T, bool>> expression)
        {
            wheres.Add(Translator().Predicate(expression));
            return this;
        }

        public int ExecuteCommand()
        {
            if (rows == null)
            {
                if (sets.Count == 0)
                    return 0;
                var sql = "UPDATE " + SqlSugarClient.Quote(map.TableName) + " SET " + string.Join(", ", sets)
                    + (wheres.Count > 0 ? " WHERE " + string.Join(" AND ", wheres) : "");
                return client.Execute(sql, bag.Items);
            }
            var keys = map.PrimaryKeys.ToList();
            if (keys.Count == 0)
                throw new InvalidOperationException("SqlSugar stand-in: " + typeof(T).Name + " has no primary key to update by.");
            var columns = map.Columns.Where(c => !c.IsPrimarykey && !c.IsIdentity
                && (onlyColumns == null || onlyColumns.Contains(c.DbColumnName, StringComparer.OrdinalIgnoreCase))).ToList();
            if (columns.Count == 0 || rows.Count == 0)
                return 0;
            var total = 0;
            using (var connection = client.OpenConnection())
            {
                foreach (var row in rows)
                {
                    var rowBag = new ParameterBag();
                    var sql = "UPDATE " + SqlSugarClient.Quote(map.TableName) + " SET "
                        + string.Join(", ", columns.Select(c => SqlSugarClient.Quote(c.DbColumnName) + " = " + rowBag.Add(c.PropertyInfo.GetValue(row))))
                        + " WHERE " + string.Join(" AND ", keys.Select(k => SqlSugarClient.Quote(k.DbColumnName) + " = " + rowBag.Add(k.PropertyInfo.GetValue(row))));
                    using (var command = client.Command(connection, sql, rowBag.Items))
                        total += command.ExecuteNonQuery();
                }
            }
            return total;
        }

        public Task<int> ExecuteCommandAsync() => Task.Run(() => ExecuteCommand());
    }

    internal class SugarDeleteable<T> : IDeleteable<T>
    {
        private readonly SqlSugarClient client;
        private readonly EntityMap map;
        private readonly ParameterBag bag = new ParameterBag();
        private readonly List<string> wheres = new List<string>();

        public SugarDeleteable(SqlSugarClient client, List<T> rows)
        {
            this.client = client;
            map = client.Map(typeof(T));
            if (rows != null)
                ByKeys(rows.Where(r => r != null).ToList());
        }

        private SqlExpression Translator() => new SqlExpression(client, bag, false);

        private void ByKeys(List<T> rows)
        {
            var keys = map.PrimaryKeys.ToList();
            if (keys.Count == 0)
                throw new InvalidOperationException("SqlSugar stand-in: " + typeof(T).Name + " has no primary key to delete by.");
            if (rows.Count == 0)
            {
                wheres.Add("1=0");
                return;
            }
            var each = rows.Select(row => "(" + string.Join(" AND ", keys.Select(k => SqlSugarClient.Quote(k.DbColumnName) + " = " + bag.Add(k.PropertyInfo.GetValue(row)))) + ")");
            wheres.Add("(" + string.Join(" OR ", each) + ")");
        }

        public IDeleteable<T> Where(Expression<Func<T, bool>> expression)
        {
            wheres.Add(Translator().Predicate(expression));
            return this;
        }

        private IDeleteable<T> InColumn(string column, IEnumerable<object> values)
        {
            var list = values.ToList();
            wheres.Add(list.Count == 0 ? "1=0" : SqlSugarClient.Quote(column) + " IN (" + string.Join(", ", list.Select(bag.Add)) + ")");
            return this;
        }

        private string SingleKey()
        {
            var keys = map.PrimaryKeys.ToList();
            if (keys.Count != 1)
                throw new InvalidOperationException("SqlSugar stand-in: In(…) needs exactly one primary key on " + typeof(T).Name);
            return keys[0].DbColumnName;
        }

        /// <summary>One key, or (as the callers pass) any IEnumerable of keys.</summary>
        public IDeleteable<T> In<PkType>(PkType primaryKeyValue) => InColumn(SingleKey(), Values.Items(primaryKeyValue));

        public IDeleteable<T> In<PkType>(PkType[] primaryKeyValues) => InColumn(SingleKey(), (primaryKeyValues ?? new PkType[0]).Cast<object>());

        public IDeleteable<T> In<PkType>(List<PkType> primaryKeyValues) => InColumn(SingleKey(), (primaryKeyValues ?? new List<PkType>()).Cast<object>());

        public IDeleteable<T> In<PkType>(Expression<Func<T, object>> inField, List<PkType> primaryKeyValues) =>
            InColumn(Translator().ColumnName(inField), (primaryKeyValues ?? new List<PkType>()).Cast<object>());

        /// <summary>Without any condition nothing is deleted.</summary>
        public Task<int> ExecuteCommandAsync()
        {
            if (wheres.Count == 0)
                return Task.FromResult(0);
            var sql = "DELETE FROM " + SqlSugarClient.Quote(map.TableName) + " WHERE " + string.Join(" AND ", wheres);
            return Task.Run(() => client.Execute(sql, bag.Items));
        }
    }
}
