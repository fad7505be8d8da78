// Stand-in for SqlSugar's entity mapping: table and column names, keys, value conversion.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace SqlSugar
{
    /// <summary>The mapped shape of one entity type for one client.</summary>
    internal class EntityMap
    {
        public Type Type;
        public string TableName;
        public List<EntityColumnInfo> Columns = new List<EntityColumnInfo>();

        public IEnumerable<EntityColumnInfo> PrimaryKeys => Columns.Where(c => c.IsPrimarykey);

        public EntityColumnInfo Identity => Columns.FirstOrDefault(c => c.IsIdentity);

        public EntityColumnInfo Find(string propertyName) =>
            Columns.FirstOrDefault(c => c.PropertyName == propertyName)
            ?? Columns.FirstOrDefault(c => string.Equals(c.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase));

        public static EntityMap Build(Type type, ConfigureExternalServices services)
        {
            var map = new EntityMap { Type = type };
            var table = type.GetCustomAttribute<SugarTable>(true);
            var info = new EntityInfo { EntityName = type.Name, DbTableName = table?.TableName ?? type.Name };
            services?.EntityNameService?.Invoke(type, info);
            map.TableName = info.DbTableName;

            foreach (var property in OrderedProperties(type))
            {
                if (property.GetIndexParameters().Length > 0 || property.GetGetMethod() == null)
                    continue;
                var attribute = property.GetCustomAttribute<SugarColumn>(true);
                var column = new EntityColumnInfo
                {
                    PropertyInfo = property,
                    PropertyName = property.Name,
                    DbColumnName = string.IsNullOrEmpty(attribute?.ColumnName) ? property.Name : attribute.ColumnName,
                    IsPrimarykey = attribute?.IsPrimaryKey ?? false,
                    IsIdentity = attribute?.IsIdentity ?? false,
                    IsIgnore = attribute?.IsIgnore ?? false,
                    IsNullable = attribute?.IsNullable ?? false,
                    DataType = attribute?.ColumnDataType,
                    Length = attribute?.Length ?? 0
                };
                services?.EntityService?.Invoke(property, column);
                // Properties of non-scalar types (images, lists, objects) cannot be columns.
                if (column.IsIgnore || !Values.IsScalar(property.PropertyType))
                    continue;
                map.Columns.Add(column);
            }
            return map;
        }

        /// <summary>Public instance properties, base classes first, each name once.</summary>
        private static IEnumerable<PropertyInfo> OrderedProperties(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                chain.Insert(0, t);
            var seen = new HashSet<string>();
            var result = new List<PropertyInfo>();
            foreach (var t in chain)
            {
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (seen.Add(p.Name))
                        result.Add(type.GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance) ?? p);
                }
            }
            return result;
        }
    }

    /// <summary>Conversions between CLR values and database values.</summary>
    internal static class Values
    {
        private static readonly DateTime MinDate = new DateTime(1900, 1, 1);

        public static bool IsScalar(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(byte[]) || type == typeof(Guid) || type == typeof(TimeSpan);
        }

        /// <summary>Turns a CLR value into a value fit for a command parameter.</summary>
        public static object ToDb(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is Enum)
                return Convert.ToInt64(value);
            if (value is bool b)
                return b ? 1 : 0;
            if (value is DateTime d && d == DateTime.MinValue)
                return MinDate;
            if (value is char c)
                return c.ToString();
            return value;
        }

        /// <summary>Turns a value read from the database into the type of the target property.</summary>
        public static object FromDb(object value, Type target)
        {
            if (value == null || value is DBNull)
                return null;
            var type = Nullable.GetUnderlyingType(target) ?? target;
            if (type.IsInstanceOfType(value))
                return value;
            if (type.IsEnum)
            {
                if (value is string s)
                {
                    long number;
                    return long.TryParse(s, out number) ? Enum.ToObject(type, number) : Enum.Parse(type, s, true);
                }
                return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (type == typeof(bool))
            {
                if (value is string s)
                    return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                if (value is byte[] bytes)
                    return bytes.Length > 0 && bytes[0] != 0;
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            if (type == typeof(string))
                return value is byte[] raw ? System.Text.Encoding.UTF8.GetString(raw) : Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(byte[]))
                return value is string text ? System.Text.Encoding.UTF8.GetBytes(text) : value;
            if (type == typeof(Guid))
                return Guid.Parse(value.ToString());
            if (type == typeof(TimeSpan))
                return value is DateTime time ? time.TimeOfDay : TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);
            if (type == typeof(DateTime) && value is string date)
                return DateTime.Parse(date, CultureInfo.InvariantCulture);
            if (value.GetType().FullName == "MySql.Data.Types.MySqlDateTime")
                return ((MySql.Data.Types.MySqlDateTime)value).IsValidDateTime ? ((MySql.Data.Types.MySqlDateTime)value).GetDateTime() : DateTime.MinValue;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>Expands a value meant for IN (…) into its items.</summary>
        public static List<object> Items(object value)
        {
            var list = new List<object>();
            if (value is IEnumerable items && !(value is string) && !(value is byte[]))
            {
                foreach (var item in items)
                    list.Add(item);
            }
            else
            {
                list.Add(value);
            }
            return list;
        }
    }
}
