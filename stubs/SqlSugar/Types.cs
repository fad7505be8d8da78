// Stand-in for SqlSugar's configuration types, attributes, parameters and small helpers.
using System;
using System.Reflection;

namespace SqlSugar
{
    public enum DbType { MySql, Sqlite }

    public enum InitKeyType { Attribute, SystemTable }

    public enum JoinType { Inner, Left, Right }

    public enum OrderByType { Asc, Desc }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        /// <summary>
        /// The client in this stub never reads this flag and always opens and closes a connection
        /// per operation, whereas SqlSugar keeps the connection open between operations when it is
        /// false.
        /// </summary>
        public bool IsAutoCloseConnection { get; set; }
        public InitKeyType InitKeyType { get; set; }
        public ConfigureExternalServices ConfigureExternalServices { get; set; }
    }

    public class ConfigureExternalServices
    {
        /// <summary>Called once per mapped property; may change the column's settings.</summary>
        public Action<PropertyInfo, EntityColumnInfo> EntityService { get; set; }

        /// <summary>Called once per entity type; may change the table name.</summary>
        public Action<Type, EntityInfo> EntityNameService { get; set; }
    }

    public class EntityInfo
    {
        public string EntityName { get; set; }
        public string DbTableName { get; set; }
    }

    public class EntityColumnInfo
    {
        public PropertyInfo PropertyInfo { get; set; }
        public string PropertyName { get; set; }
        public string DbColumnName { get; set; }
        public bool IsPrimarykey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
        public bool IsNullable { get; set; }
        public string DataType { get; set; }
        public int Length { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName)
        {
            TableName = tableName;
        }

        public string TableName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsIgnore { get; set; }
        public bool IsNullable { get; set; }
        public string ColumnDataType { get; set; }
        public string ColumnName { get; set; }
        public int Length { get; set; }
    }

    public class SugarParameter
    {
        public SugarParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>Only a marker: join lambdas are read as expression trees, never run.</summary>
    public class JoinQueryInfos
    {
        public JoinQueryInfos(JoinType joinType, bool on)
        {
        }

        public JoinQueryInfos(JoinType joinType1, bool on1, JoinType joinType2, bool on2, JoinType joinType3, bool on3)
        {
        }
    }

    public static class UtilConvert
    {
        public static int ObjToInt(this object thisValue)
        {
            if (thisValue == null || thisValue is DBNull)
                return 0;
            if (thisValue is Enum)
                return Convert.ToInt32(thisValue);
            int result;
            return int.TryParse(thisValue.ToString(), out result) ? result : 0;
        }
    }
}

namespace SqlSugar.Extensions
{
    /// <summary>Present so that `using SqlSugar.Extensions;` resolves.</summary>
    public static class ExtensionsMarker
    {
    }
}
