// Stand-in for SqlSugar's Ado (raw SQL with parameters) and its row-to-object mapping.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace SqlSugar
{
    public interface IAdo
    {
        int ExecuteCommand(string sql, object parameters);
        int ExecuteCommand(string sql, params SugarParameter[] parameters);
        Task<int> ExecuteCommandAsync(string sql, object parameters);
        Task<int> ExecuteCommandAsync(string sql, params SugarParameter[] parameters);
        Task<List<T>> SqlQueryAsync<T>(string sql, object parameters = null);
        Task<List<T>> SqlQueryAsync<T>(string sql, params SugarParameter[] parameters);
    }

    internal class AdoProvider : IAdo
    {
        private readonly SqlSugarClient client;

        public AdoProvider(SqlSugarClient client)
        {
            this.client = client;
        }

        public int ExecuteCommand(string sql, object parameters) => client.Execute(sql, ToPairs(parameters));

        public int ExecuteCommand(string sql, params SugarParameter[] parameters) => client.Execute(sql, ToPairs(parameters));

        /// <summary>
        /// The synchronous Execute runs on a thread-pool thread through Task.Run, unlike SqlSugar,
        /// which uses the provider's asynchronous ADO.NET calls. The parameters are converted
        /// before the task starts, so a conversion error is thrown to the caller and not stored in
        /// the task.
        /// </summary>
        public Task<int> ExecuteCommandAsync(string sql, object parameters)
        {
            var pairs = ToPairs(parameters);
            return Task.Run(() => client.Execute(sql, pairs));
        }

        public Task<int> ExecuteCommandAsync(string sql, params SugarParameter[] parameters)
        {
            var pairs = ToPairs(parameters);
            return Task.Run(() => client.Execute(sql, pairs));
        }

        /// <summary>
        /// As with ExecuteCommandAsync, this is a synchronous Query run on the thread pool and not
        /// an asynchronous reader, with the parameters converted on the calling thread.
        /// </summary>
        public Task<List<T>> SqlQueryAsync<T>(string sql, object parameters = null)
        {
            var pairs = ToPairs(parameters);
            return Task.Run(() => client.Query<T>(sql, pairs));
        }

        public Task<List<T>> SqlQueryAsync<T>(string sql, params SugarParameter[] parameters)
        {
            var pairs = ToPairs(parameters);
            return Task.Run(() => client.Query<T>(sql, pairs));
        }

        /// <summary>SugarParameters, or the public properties of an (anonymous) object, as name/value pairs.</summary>
        internal static List<KeyValuePair<string, object>> ToPairs(object parameters)
        {
            var pairs = new List<KeyValuePair<string, object>>();
            if (parameters == null)
                return pairs;
            if (parameters is SugarParameter single)
                parameters = new[] { single };
            if (parameters is IEnumerable<SugarParameter> list)
            {
                foreach (var p in list)
                    pairs.Add(new KeyValuePair<string, object>(p.ParameterName, Values.ToDb(p.Value)));
                return pairs;
            }
            foreach (var property in parameters.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0)
                    pairs.Add(new KeyValuePair<string, object>("@" + property.Name, Values.ToDb(property.GetValue(parameters))));
            }
            return pairs;
        }
    }

    /// <summary>Fills objects from a data reader by column name (case-insensitive, first column wins).</summary>
    internal static class Materializer
    {
        public static List<T> Read<T>(DbDataReader reader)
        {
            var list = new List<T>();
            var type = typeof(T);
            if (Values.IsScalar(type))
            {
                while (reader.Read())
                    list.Add((T)(Values.FromDb(reader.GetValue(0), type) ?? default(T)));
                return list;
            }

            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0 && p.GetSetMethod(true) != null && Values.IsScalar(p.PropertyType))
                .ToList();
            var targets = new PropertyInfo[reader.FieldCount];
            var used = new HashSet<PropertyInfo>();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                var name = reader.GetName(i);
                var property = properties.FirstOrDefault(p => p.Name == name)
                    ?? properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (property != null && used.Add(property))
                    targets[i] = property;
            }

            while (reader.Read())
            {
                var item = (T)Activator.CreateInstance(type, true);
                for (var i = 0; i < targets.Length; i++)
                {
                    var property = targets[i];
                    if (property == null)
                        continue;
                    object raw;
                    try
                    {
                        raw = reader.GetValue(i);
                    }
                    catch (Exception)
                    {
                        // e.g. a zero date the driver cannot represent: leave the default.
                        continue;
                    }
                    if (raw is DBNull)
                        continue;
                    object value;
                    try
                    {
                        value = Values.FromDb(raw, property.PropertyType);
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidCastException($"Column '{reader.GetName(i)}' ({raw.GetType().Name}) cannot be read into {type.Name}.{property.Name} ({property.PropertyType.Name}): {ex.Message}", ex);
                    }
                    property.SetValue(item, value);
                }
                list.Add(item);
            }
            return list;
        }
    }
}
