/*
 * Keeps the tool's local settings in two stores: an encrypted JSON file for the SSH login, and a
 * SQLite database for the saved database connections, skin, saved mail and auction settings. Init
 * must run first: it creates the tables, then loads the connection list into AppCore.SqlUserData,
 * which UpdateSqlUserDataAsync later edits together with the table. Every database method takes a
 * fresh client from DB. The data is never held open between calls. MachItemData alone writes to a
 * different SQLite file that the caller names.
 */
using GMTool.Helper;
using GMTool.Models.Conf;
using GMTool.Models.DnfSql.GMTool_2021;
using GMTool.Models.DnfSql.taiwan_cain_2nd;
using GMTool.Models.DnfSql.taiwan_cain_auction_gold;
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace GMTool.Models
{
    internal class ConfCommon
    {
        private const string SshDataKey = "YOUR_KEY";

        private const string DefaultDbPassword = "YOUR_DB_PASSWORD";

        //启动工具的时候执行
        internal static void Init()
        {
            var db = DB;
            // Code-first creates or alters each table to match its entity, with string columns 200
            // long by default, so GetSqlUserDatas below can query a table that exists.
            db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(SqlUserData));
            db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(SkinData));
            db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(PostalSaveData));
            db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(AuctionMain));
            AppCore.SqlUserData = GetSqlUserDatas();
        }


        private static string SshUserDataPath => Path.Combine(AppCore.ConfPath, $"sshUser.dt");
        /// <summary>
        /// 保存配信信息
        /// </summary>
        /// <param name="dt"></param>
        internal static void SaveSshUserData(SshUserData dt)
        {
            var jsonStr = JsonConvert.SerializeObject(dt);
            // The serialized JSON is DES-encrypted with the constant key, so GetSshUserData must
            // decrypt with the same key.
            jsonStr = ExtendClass.EncryptDES(jsonStr, SshDataKey);
            // Overwrites the previous file, so only one SSH record is kept.
            File.WriteAllText(SshUserDataPath, jsonStr);
        }
        /// <summary>
        /// 得到配信信息
        /// </summary>
        /// <returns></returns>
        internal static SshUserData GetSshUserData()
        {
            // A failure to read, decrypt or parse is swallowed, so a corrupt file acts the same as
            // a missing one and yields null.
            try
            {
                if (File.Exists(SshUserDataPath))
                {
                    var jsonStr = File.ReadAllText(SshUserDataPath);
                    jsonStr = ExtendClass.DecryptDES(jsonStr, SshDataKey);
                    return JsonConvert.DeserializeObject<SshUserData>(jsonStr);
                }
            }
            catch (Exception) { }
            return null;
        }

        /// <summary>
        /// 获取皮肤模式
        /// </summary>
        /// <returns></returns>
        internal static SkinData GetSkinData()
        {
            var db = DB;
            return db.Queryable<SkinData>().First();
        }

        /// <summary>
        /// Each get builds a new client for GMTool.db in the config folder. IsAutoCloseConnection
        /// releases the connection after every command, so callers can take a client per call
        /// without disposing it.
        /// </summary>
        private static SqlSugarClient DB
        {
            get
            {
                var path = Path.Combine(AppCore.ConfPath, $"GMTool.db");

                string connectionString = $"DataSource={path}";

                return new SqlSugarClient(new ConnectionConfig()
                {
                    ConnectionString = connectionString,
                    DbType = DbType.Sqlite,
                    IsAutoCloseConnection = true,
                    InitKeyType = InitKeyType.Attribute
                    , ConfigureExternalServices = new ConfigureExternalServices()
                    {
                        // The saved mail list (PostalSaveData) keeps Best and ItemName, which are no postal columns.
                        EntityService = (property, column) => { if (property.Name == "Best" || property.Name == "ItemName") column.IsIgnore = false; }
                    }
                });
            }
        }
        /// <summary>
        /// Returns the saved connections keyed by IP. The list is read newest DataTime first, and
        /// the table is seeded when it is empty.
        /// </summary>
        internal static Dictionary<string, SqlUserData> GetSqlUserDatas()
        {
            Dictionary<string, SqlUserData> sqlUserDatasDics = new Dictionary<string, SqlUserData>();
            var db = DB;
            List<SqlUserData> sqlUserDatas = db.Queryable<SqlUserData>().OrderBy(it => it.DataTime, OrderByType.Desc).ToList();
            if (sqlUserDatas == null || sqlUserDatas.Count == 0)
            {
                // Seeds three default entries. All of them use user game, the default password,
                // port 3306 and the current time. They are written to the table so the next start
                // reads them back.
                sqlUserDatas.Add(new SqlUserData()
                {
                    IP = "localhost",
                    DataTime=DateTime.Now,
                    Passd = DefaultDbPassword,
                    User = "game",
                    Port = 3306
                });
                sqlUserDatas.Add(new SqlUserData()
                {
                    IP = "192.168.0.188",
                    DataTime = DateTime.Now,
                    Passd = DefaultDbPassword,
                    User = "game",
                    Port = 3306
                });
                sqlUserDatas.Add(new SqlUserData()
                {
                    IP = "192.168.0.200",
                    DataTime = DateTime.Now,
                    Passd = DefaultDbPassword,
                    User = "game",
                    Port = 3306
                });
                db.Insertable(sqlUserDatas).ExecuteCommand();
            }
            foreach (var item in sqlUserDatas)
            {
                // Dictionary.Add throws if two rows share an IP. UpdateSqlUserDataAsync keeps IPs
                // unique by deleting before it inserts.
                sqlUserDatasDics.Add(item.IP, item);
            }
            return sqlUserDatasDics;
        }

        /// <summary>
        /// 新增快递包裹数据
        /// </summary>
        /// <param name="postalDatas"></param>
        /// <returns></returns>
        internal static async Task<bool> InsertAsync(List<PostalSaveData> postalDatas)
        {
            var db = DB;
               // Writes each database-generated identity back into its entity, so the caller's
               // objects carry their new keys for later Update or Delete calls.
               return await db.Insertable(postalDatas).ExecuteCommandIdentityIntoEntityAsync();
        }
        /// <summary>
        /// 查询所有快递包裹信息
        /// </summary>
        /// <returns></returns>
        internal static async Task<List<PostalSaveData>> GetPostalSaveDatasAsync()
        {
            var db = DB;            
                return await db.Queryable<PostalSaveData>().ToListAsync();
        }
        /// <summary>
        /// 删除快递包裹
        /// </summary>
        /// <param name="postalDatas"></param>
        /// <returns></returns>
        internal static async Task<bool> DeleteAsync(List<PostalSaveData> postalDatas)
        {
            var db = DB;
            // Rows are matched by the entities' primary keys. The result is true when at least one
            // row was removed, even if others were not found.
            int count = await db.Deleteable(postalDatas).ExecuteCommandAsync();
            return count > 0;
        }
        /// <summary>
        /// 更新快递包裹
        /// </summary>
        /// <param name="postalDatas"></param>
        /// <returns></returns>
        internal static async Task<bool> UpdateAsync(List<PostalSaveData> postalDatas)
        {
            var db = DB;
            int count = await db.Updateable(postalDatas).ExecuteCommandAsync();
            return count > 0;
        }
        /// <summary>
        /// 修改皮肤
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static async Task<bool> SetSkinAsync(SkinData data)
        {
            var db = DB;
            // The truncate runs before the insert, so the table holds only one row, and
            // GetSkinData reads that row with First.
            db.DbMaintenance.TruncateTable("SkinData");
            int count = await db.Insertable(data).ExecuteCommandAsync();
            return count == 1;
        }
        /// <summary>
        /// 更新sql链接
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static async Task<bool> UpdateSqlUserDataAsync(SqlUserData data)
        {
            var db = DB;
            // The fresh timestamp puts this entry first when GetSqlUserDatas orders by DataTime
            // descending.
            data.DataTime = DateTime.Now;
            // Deletes every stored row with this IP, so the insert below replaces the entry
            // instead of adding a duplicate key.
            await db.Deleteable<SqlUserData>().Where(a => a.IP == data.IP).ExecuteCommandAsync();
            if (AppCore.SqlUserData.ContainsKey(data.IP))
            {
                AppCore.SqlUserData.Remove(data.IP);
            }
            // The in-memory entry is replaced before the insert runs. It therefore holds the new
            // data even when the method returns false.
            AppCore.SqlUserData.Add(data.IP, data);
            int count = await db.Insertable(data).ExecuteCommandAsync();
            if (count == 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取拍卖行配置
        /// </summary>
        /// <returns></returns>
        internal static async Task<List<AuctionMain>> GetAuctionMainsAsync()
        {
            var db = DB;           
                return await db.Queryable<AuctionMain>().ToListAsync();
        }
        /// <summary>
        /// 将物品数据写入指定的数据库文件
        /// </summary>
        /// <returns></returns>
        internal static async Task<bool> MachItemData(string filePath,List<PvfItem> items)
        {
            string connectionString = $"DataSource={filePath}";
            var db = new SqlSugarClient(new ConnectionConfig()
            {
                ConnectionString = connectionString,
                DbType = DbType.Sqlite,
                IsAutoCloseConnection = true,
                InitKeyType = InitKeyType.Attribute
            });
            // Creates the PvfItem table in the target file if needed, then inserts all items. The
            // result is true when any row was written.
            db.CodeFirst.SetStringDefaultLength(200).InitTables(typeof(PvfItem));
          int count=  await db.Insertable(items).ExecuteCommandAsync();
            return count > 0;
        }
    }
}
