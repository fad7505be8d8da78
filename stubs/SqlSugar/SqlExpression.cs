// Stand-in for SqlSugar's lambda-to-SQL translation (only the expression shapes the callers use).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace SqlSugar
{
    /// <summary>Collects command parameters and hands out their names.</summary>
    internal class ParameterBag
    {
        public readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        public string Add(object value)
        {
            var name = "@p" + Items.Count;
            Items.Add(new KeyValuePair<string, object>(name, Values.ToDb(value)));
            return name;
        }
    }

    /// <summary>Translates lambda bodies into SQL text; values become parameters.</summary>
    internal class SqlExpression
    {
        private readonly SqlSugarClient client;
        private readonly ParameterBag bag;
        private readonly bool useAliases;

        public SqlExpression(SqlSugarClient client, ParameterBag bag, bool useAliases)
        {
            this.client = client;
            this.bag = bag;
            this.useAliases = useAliases;
        }

        private bool Sqlite => client.IsSqlite;

        /// <summary>A boolean condition, e.g. the body of a Where lambda.</summary>
        public string Predicate(Expression e)
        {
            e = StripLambda(e);
            if (!DependsOnParameter(e))
                return true.Equals(Evaluate(e)) ? "1=1" : "1=0";
            switch (e.NodeType)
            {
                case ExpressionType.AndAlso:
                case ExpressionType.OrElse:
                    var b = (BinaryExpression)e;
                    var op = e.NodeType == ExpressionType.AndAlso ? " AND " : " OR ";
                    return "(" + Predicate(b.Left) + op + Predicate(b.Right) + ")";
                case ExpressionType.Not:
                    return "NOT (" + Predicate(((UnaryExpression)e).Operand) + ")";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                case ExpressionType.GreaterThan:
                case ExpressionType.GreaterThanOrEqual:
                case ExpressionType.LessThan:
                case ExpressionType.LessThanOrEqual:
                    return Compare((BinaryExpression)e);
                case ExpressionType.Call:
                    return Method((MethodCallExpression)e);
                case ExpressionType.Convert:
                    return Predicate(((UnaryExpression)e).Operand);
                default:
                    return "(" + Value(e) + " = 1)";
            }
        }

        /// <summary>A value: a column, an expression of columns, or a parameter.</summary>
        public string Value(Expression e)
        {
            e = StripLambda(e);
            if (!DependsOnParameter(e))
                return bag.Add(Evaluate(e));
            switch (e.NodeType)
            {
                case ExpressionType.Convert:
                case ExpressionType.ConvertChecked:
                case ExpressionType.Quote:
                    return Value(((UnaryExpression)e).Operand);
                case ExpressionType.MemberAccess:
                    return Member((MemberExpression)e);
                case ExpressionType.Add:
                case ExpressionType.AddChecked:
                    var add = (BinaryExpression)e;
                    if (add.Type == typeof(string))
                        return Sqlite ? "(" + Value(add.Left) + " || " + Value(add.Right) + ")" : "CONCAT(" + Value(add.Left) + ", " + Value(add.Right) + ")";
                    return "(" + Value(add.Left) + " + " + Value(add.Right) + ")";
                case ExpressionType.Subtract:
                case ExpressionType.SubtractChecked:
                    return Arithmetic((BinaryExpression)e, " - ");
                case ExpressionType.Multiply:
                case ExpressionType.MultiplyChecked:
                    return Arithmetic((BinaryExpression)e, " * ");
                case ExpressionType.Divide:
                    return Arithmetic((BinaryExpression)e, " / ");
                case ExpressionType.Call:
                    var call = (MethodCallExpression)e;
                    if (call.Method.Name == "ToString" && call.Arguments.Count == 0 && call.Object != null)
                        return "CAST(" + Value(call.Object) + (Sqlite ? " AS TEXT)" : " AS CHAR)");
                    return "(" + Method(call) + ")";
                default:
                    if (e.Type == typeof(bool))
                        return "(" + Predicate(e) + ")";
                    throw new NotSupportedException("SqlSugar stand-in: expression not supported: " + e);
            }
        }

        /// <summary>A plain column, for OrderBy, Max and In selectors.</summary>
        public string Column(Expression e)
        {
            e = StripConvert(StripLambda(e));
            if (e is MemberExpression m && StripConvert(m.Expression) is ParameterExpression)
                return Member(m);
            throw new NotSupportedException("SqlSugar stand-in: not a column: " + e);
        }

        /// <summary>The column name (unquoted) a member expression refers to.</summary>
        public string ColumnName(Expression e)
        {
            e = StripConvert(StripLambda(e));
            if (e is MemberExpression m && StripConvert(m.Expression) is ParameterExpression p)
                return client.Map(p.Type).Find(m.Member.Name)?.DbColumnName ?? m.Member.Name;
            throw new NotSupportedException("SqlSugar stand-in: not a column: " + e);
        }

        private string Arithmetic(BinaryExpression b, string op) => "(" + Value(b.Left) + op + Value(b.Right) + ")";

        private string Member(MemberExpression m)
        {
            var inner = StripConvert(m.Expression);
            if (inner is ParameterExpression p)
            {
                var name = client.Map(p.Type).Find(m.Member.Name)?.DbColumnName ?? m.Member.Name;
                return useAliases ? SqlSugarClient.Quote(p.Name) + "." + SqlSugarClient.Quote(name) : SqlSugarClient.Quote(name);
            }
            if (m.Member.DeclaringType == typeof(DateTime) && m.Member.Name == "Date")
                return (Sqlite ? "date(" : "DATE(") + Value(m.Expression) + ")";
            if (m.Member.Name == "Value" && Nullable.GetUnderlyingType(m.Member.DeclaringType) != null)
                return Value(m.Expression);
            if (m.Member.DeclaringType == typeof(string) && m.Member.Name == "Length")
                return (Sqlite ? "length(" : "CHAR_LENGTH(") + Value(m.Expression) + ")";
            throw new NotSupportedException("SqlSugar stand-in: member not supported: " + m);
        }

        private string Compare(BinaryExpression b)
        {
            string op;
            switch (b.NodeType)
            {
                case ExpressionType.Equal: op = " = "; break;
                case ExpressionType.NotEqual: op = " <> "; break;
                case ExpressionType.GreaterThan: op = " > "; break;
                case ExpressionType.GreaterThanOrEqual: op = " >= "; break;
                case ExpressionType.LessThan: op = " < "; break;
                default: op = " <= "; break;
            }
            var left = b.Left;
            var right = b.Right;
            if (!DependsOnParameter(left) && DependsOnParameter(right))
            {
                var t = left; left = right; right = t;
                op = op == " > " ? " < " : op == " < " ? " > " : op == " >= " ? " <= " : op == " <= " ? " >= " : op;
            }
            if (!DependsOnParameter(right) && Evaluate(right) == null)
            {
                if (op == " = ") return Value(left) + " IS NULL";
                if (op == " <> ") return Value(left) + " IS NOT NULL";
            }
            return Value(left) + op + Value(right);
        }

        private string Method(MethodCallExpression call)
        {
            var method = call.Method;
            if (method.DeclaringType == typeof(string) && call.Object != null && call.Arguments.Count >= 1
                && (method.Name == "Contains" || method.Name == "StartsWith" || method.Name == "EndsWith"))
            {
                var column = Value(call.Object);
                var value = Value(call.Arguments[0]);
                var before = method.Name == "StartsWith" ? null : "'%'";
                var after = method.Name == "EndsWith" ? null : "'%'";
                var parts = new[] { before, value, after }.Where(s => s != null);
                return column + " LIKE " + (Sqlite ? string.Join(" || ", parts) : "CONCAT(" + string.Join(", ", parts) + ")");
            }
            if (method.Name == "Contains")
            {
                Expression source;
                Expression item;
                if (method.IsStatic && call.Arguments.Count == 2)
                {
                    source = call.Arguments[0];
                    item = call.Arguments[1];
                }
                else if (!method.IsStatic && call.Arguments.Count == 1)
                {
                    source = call.Object;
                    item = call.Arguments[0];
                }
                else
                {
                    throw new NotSupportedException("SqlSugar stand-in: call not supported: " + call);
                }
                if (!DependsOnParameter(source))
                {
                    var items = Values.Items(Evaluate(source));
                    if (items.Count == 0)
                        return "1=0";
                    return Value(item) + " IN (" + string.Join(", ", items.Select(bag.Add)) + ")";
                }
            }
            if (method.Name == "Equals" && call.Object != null && call.Arguments.Count == 1)
                return Value(call.Object) + " = " + Value(call.Arguments[0]);
            // SqlSugar itself translates many more method calls (for example string.IsNullOrEmpty,
            // ToUpper and its SqlFunc helpers), while this stub accepts only string Contains,
            // StartsWith and EndsWith, collection Contains over a value that needs no lambda
            // parameter, and instance Equals, and throws for everything else.
            throw new NotSupportedException("SqlSugar stand-in: call not supported: " + call);
        }

        public static Expression StripLambda(Expression e)
        {
            while (true)
            {
                if (e is LambdaExpression l)
                    e = l.Body;
                else if (e.NodeType == ExpressionType.Quote)
                    e = ((UnaryExpression)e).Operand;
                else
                    return e;
            }
        }

        public static Expression StripConvert(Expression e)
        {
            while (e != null && (e.NodeType == ExpressionType.Convert || e.NodeType == ExpressionType.ConvertChecked))
                e = ((UnaryExpression)e).Operand;
            return e;
        }

        public static bool DependsOnParameter(Expression e)
        {
            var finder = new ParameterFinder();
            finder.Visit(e);
            return finder.Found;
        }

        /// <summary>Runs a subtree that does not use the lambda parameters.</summary>
        public static object Evaluate(Expression e)
        {
            if (e is ConstantExpression c)
                return c.Value;
            if (e is MemberExpression m && (m.Expression == null || m.Expression is ConstantExpression || m.Expression is MemberExpression))
            {
                var target = m.Expression == null ? null : Evaluate(m.Expression);
                if (m.Member is FieldInfo f)
                    return f.GetValue(target);
                if (m.Member is PropertyInfo p)
                    return p.GetValue(target);
            }
            return Expression.Lambda(Expression.Convert(e, typeof(object))).Compile().DynamicInvoke();
        }

        private class ParameterFinder : ExpressionVisitor
        {
            public bool Found;

            protected override Expression VisitParameter(ParameterExpression node)
            {
                Found = true;
                return node;
            }

            protected override Expression VisitLambda<T>(Expression<T> node)
            {
                // Parameters of a nested lambda are its own; only its body can use ours.
                Visit(node.Body);
                return node;
            }
        }
    }
}
