// Stand-in for SqlSugar's Queryable builders (single table, joins, raw SQL).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace SqlSugar
{
    public interface ISugarQueryable<T>
    {
        ISugarQueryable<T> Where(Expression<Func<T, bool>> expression);
        ISugarQueryable<T> Where<T2>(Expression<Func<T2, bool>> expression);
        ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>();
        T First();
        Task<T> FirstAsync();
        List<T> ToList();
        Task<List<T>> ToListAsync();
        Task<List<T>> ToPageListAsync(int pageNumber, int pageSize);
        Task<int> CountAsync();
        Task<bool> AnyAsync(Expression<Func<T, bool>> expression);
        Task<TResult> MaxAsync<TResult>(Expression<Func<T, TResult>> expression);
    }

    public interface ISugarQueryable<T, T2> : ISugarQueryable<T>
    {
        new ISugarQueryable<T, T2> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc);
        ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression);
    }

    public interface ISugarQueryable<T, T2, T3, T4> : ISugarQueryable<T>
    {
        new ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, bool>> expression);
    }

    /// <summary>The parts of one SELECT; copied when a query turns into another.</summary>
    internal class QueryState
    {
        public string RawSql;
        public string From;
        public readonly List<string> Joins = new List<string>();
        public readonly List<KeyValuePair<Type, string>> Tables = new List<KeyValuePair<Type, string>>();
        public bool UseAliases;
        public readonly List<string> Wheres = new List<string>();
        public readonly List<string> Orders = new List<string>();
        public string SelectList;
        public ParameterBag Parameters = new ParameterBag();

        public static QueryState Single(SqlSugarClient client, Type type, string shortName)
        {
            var state = new QueryState();
            var table = client.Map(type).TableName;
            if (shortName != null && shortName.Contains("."))
            {
                table = shortName;
                shortName = null;
            }
            state.From = SqlSugarClient.Quote(table) + (shortName == null ? "" : " " + SqlSugarClient.Quote(shortName));
            state.UseAliases = shortName != null;
            state.Tables.Add(new KeyValuePair<Type, string>(type, shortName));
            return state;
        }

        public static QueryState Join(SqlSugarClient client, LambdaExpression join)
        {
            var state = new QueryState { UseAliases = true };
            var parameters = join.Parameters;
            var body = SqlExpression.StripConvert(join.Body) as NewExpression;
            if (body == null || body.Arguments.Count != (parameters.Count - 1) * 2)
                throw new NotSupportedException("SqlSugar stand-in: join must be `new JoinQueryInfos(JoinType, on, …)`: " + join);
            state.From = SqlSugarClient.Quote(client.Map(parameters[0].Type).TableName) + " " + SqlSugarClient.Quote(parameters[0].Name);
            state.Tables.Add(new KeyValuePair<Type, string>(parameters[0].Type, parameters[0].Name));
            var sql = new SqlExpression(client, state.Parameters, true);
            for (var i = 1; i < parameters.Count; i++)
            {
                var joinType = (JoinType)SqlExpression.Evaluate(body.Arguments[(i - 1) * 2]);
                var on = sql.Predicate(body.Arguments[(i - 1) * 2 + 1]);
                var keyword = joinType == JoinType.Left ? "LEFT JOIN" : joinType == JoinType.Right ? "RIGHT JOIN" : "INNER JOIN";
                state.Joins.Add(keyword + " " + SqlSugarClient.Quote(client.Map(parameters[i].Type).TableName) + " " + SqlSugarClient.Quote(parameters[i].Name) + " ON " + on);
                state.Tables.Add(new KeyValuePair<Type, string>(parameters[i].Type, parameters[i].Name));
            }
            return state;
        }

        public static QueryState Sql(string sql) => new QueryState { RawSql = sql };

        public QueryState Clone()
        {
            var copy = new QueryState
            {
                RawSql = RawSql,
                From = From,
                UseAliases = UseAliases,
                SelectList = SelectList,
                Parameters = new ParameterBag()
            };
            copy.Joins.AddRange(Joins);
            copy.Tables.AddRange(Tables);
            copy.Wheres.AddRange(Wheres);
            copy.Orders.AddRange(Orders);
            copy.Parameters.Items.AddRange(Parameters.Items);
            return copy;
        }

        /// <summary>`SELECT <columns> FROM … WHERE … [ORDER BY …] [LIMIT …]`.</summary>
        public string Build(string columns, bool ordered, int? skip, int? take)
        {
            var sql = "SELECT " + columns + " FROM " + (RawSql != null ? "(" + RawSql.Trim().TrimEnd(';') + ") `t`" : From);
            foreach (var join in Joins)
                sql += " " + join;
            if (Wheres.Count > 0)
                sql += " WHERE " + string.Join(" AND ", Wheres);
            if (ordered && Orders.Count > 0)
                sql += " ORDER BY " + string.Join(", ", Orders);
            // Paging is always written as LIMIT … OFFSET …. SqlSugar itself writes the paging
            // clause in the dialect of each database, for example OFFSET/FETCH or ROW_NUMBER on
            // SQL Server.
            if (take != null)
                sql += " LIMIT " + take.Value + (skip != null && skip.Value > 0 ? " OFFSET " + skip.Value : "");
            return sql;
        }
    }

    internal class SugarQueryable<T> : ISugarQueryable<T>
    {
        protected readonly SqlSugarClient Client;
        protected readonly QueryState State;

        public SugarQueryable(SqlSugarClient client, QueryState state)
        {
            Client = client;
            State = state;
        }

        private SqlExpression Translator() => new SqlExpression(Client, State.Parameters, State.UseAliases);

        public ISugarQueryable<T> Where(Expression<Func<T, bool>> expression)
        {
            State.Wheres.Add(Translator().Predicate(expression));
            return this;
        }

        public ISugarQueryable<T> Where<T2>(Expression<Func<T2, bool>> expression)
        {
            State.Wheres.Add(Translator().Predicate(expression));
            return this;
        }

        public ISugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc)
        {
            State.Orders.Add(Translator().Column(expression) + (type == OrderByType.Desc ? " DESC" : " ASC"));
            return this;
        }

        public ISugarQueryable<TResult> Select<TResult>()
        {
            var state = State.Clone();
            state.SelectList = AutoSelect(typeof(TResult));
            return new SugarQueryable<TResult>(Client, state);
        }

        protected ISugarQueryable<TResult> SelectExpression<TResult>(LambdaExpression expression)
        {
            var state = State.Clone();
            var sql = new SqlExpression(Client, state.Parameters, state.UseAliases);
            var body = SqlExpression.StripConvert(expression.Body);
            var parts = new List<string>();
            if (body is MemberInitExpression init)
            {
                foreach (var binding in init.Bindings.OfType<MemberAssignment>())
                    parts.Add(sql.Value(binding.Expression) + " AS " + SqlSugarClient.Quote(binding.Member.Name));
            }
            else if (body is NewExpression created && created.Members != null)
            {
                for (var i = 0; i < created.Arguments.Count; i++)
                    parts.Add(sql.Value(created.Arguments[i]) + " AS " + SqlSugarClient.Quote(created.Members[i].Name));
            }
            else
            {
                throw new NotSupportedException("SqlSugar stand-in: Select must be `new X { P = a.c, … }`: " + expression);
            }
            state.SelectList = string.Join(", ", parts);
            return new SugarQueryable<TResult>(Client, state);
        }

        /// <summary>
        /// The columns of the result type. On joins each property takes the first table (in join order)
        /// with a column named like it (`col`, its property name, `Type+col`, `Type_col` or `alias+col`).
        /// </summary>
        private string AutoSelect(Type result)
        {
            if (State.RawSql != null)
                return "*";
            if (!State.UseAliases)
                return string.Join(", ", Client.Map(result).Columns.Select(c => SqlSugarClient.Quote(c.DbColumnName)));
            var parts = new List<string>();
            foreach (var property in result.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length > 0 || property.GetSetMethod(true) == null || !Values.IsScalar(property.PropertyType))
                    continue;
                foreach (var table in State.Tables)
                {
                    var column = Client.Map(table.Key).Columns.FirstOrDefault(c =>
                        Same(c.DbColumnName, property.Name) || Same(c.PropertyName, property.Name) || Same(table.Key.Name + c.DbColumnName, property.Name)
                        || Same(table.Key.Name + "_" + c.DbColumnName, property.Name) || Same(table.Value + c.DbColumnName, property.Name));
                    if (column != null)
                    {
                        parts.Add(SqlSugarClient.Quote(table.Value) + "." + SqlSugarClient.Quote(column.DbColumnName) + " AS " + SqlSugarClient.Quote(property.Name));
                        break;
                    }
                }
            }
            if (parts.Count == 0)
                throw new InvalidOperationException("SqlSugar stand-in: no column of the joined tables matches " + result.Name);
            return string.Join(", ", parts);
        }

        private static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        private string Columns() => State.SelectList ?? (State.RawSql != null ? "*" : AutoSelect(typeof(T)));

        public T First() => Client.Query<T>(State.Build(Columns(), true, null, 1), State.Parameters.Items).FirstOrDefault();

        public Task<T> FirstAsync() => Task.Run(() => First());

        public List<T> ToList() => Client.Query<T>(State.Build(Columns(), true, null, null), State.Parameters.Items);

        public Task<List<T>> ToListAsync() => Task.Run(() => ToList());

        public Task<List<T>> ToPageListAsync(int pageNumber, int pageSize)
        {
            if (pageNumber < 1)
                pageNumber = 1;
            var sql = State.Build(Columns(), true, (pageNumber - 1) * pageSize, pageSize);
            return Task.Run(() => Client.Query<T>(sql, State.Parameters.Items));
        }

        private int Count(QueryState state) => Convert.ToInt32(Client.Scalar(state.Build("COUNT(1)", false, null, null), state.Parameters.Items));

        public Task<int> CountAsync() => Task.Run(() => Count(State));

        public Task<bool> AnyAsync(Expression<Func<T, bool>> expression)
        {
            var state = State.Clone();
            state.Wheres.Add(new SqlExpression(Client, state.Parameters, state.UseAliases).Predicate(expression));
            return Task.Run(() => Count(state) > 0);
        }

        public Task<TResult> MaxAsync<TResult>(Expression<Func<T, TResult>> expression)
        {
            var sql = State.Build("MAX(" + Translator().Column(expression) + ")", false, null, null);
            return Task.Run(() =>
            {
                var value = Client.Scalar(sql, State.Parameters.Items);
                var converted = Values.FromDb(value, typeof(TResult));
                return converted == null ? default(TResult) : (TResult)converted;
            });
        }
    }

    internal class SugarQueryable<T, T2> : SugarQueryable<T>, ISugarQueryable<T, T2>
    {
        public SugarQueryable(SqlSugarClient client, QueryState state) : base(client, state)
        {
        }

        public new ISugarQueryable<T, T2> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc)
        {
            base.OrderBy(expression, type);
            return this;
        }

        public ISugarQueryable<TResult> Select<TResult>(Expression<Func<T, T2, TResult>> expression) => SelectExpression<TResult>(expression);
    }

    internal class SugarQueryable<T, T2, T3, T4> : SugarQueryable<T>, ISugarQueryable<T, T2, T3, T4>
    {
        public SugarQueryable(SqlSugarClient client, QueryState state) : base(client, state)
        {
        }

        public new ISugarQueryable<T, T2, T3, T4> Where(Expression<Func<T, bool>> expression)
        {
            base.Where(expression);
            return this;
        }
    }
}
