using System;
using System.Threading.Tasks;
using GMTool.Models;
using GMTool.Models.Conf;
using GMTool.Models.DnfSql.Enums;
using MySql.Data.MySqlClient;

namespace GMTool.Tests
{
	/// <summary>
	/// The program logged in to the local MariaDB (user gmtool from stubs/sql), and plain SQL for
	/// making test data and reading results.
	/// </summary>
	internal static class Session
	{
		public static void Login()
		{
			Ui.MainWindow();
			if (AppCore.NowSql != null && AppCore.CurrentGameData?.GmtoolSet != null)
			{
				return;
			}
			ConfCommon.Init();
			AppCore.NowSql = new SqlUserData { IP = "127.0.0.1", Port = 3306, User = "gmtool", Passd = "gmtool" };
			Task<bool> setup = new DnfCommon(null).InitGmtoolDataAsync(AppCore.NowSql.Db(Database.d_taiwan));
			Ui.Until(() => setup.IsCompleted);
			Ui.Until(() => AppCore.CurrentGameData?.GmtoolSet != null);
		}

		/// <summary>
		/// Runs SQL with @p0, @p1 … as parameters; the session is latin1, as the game's is.
		/// </summary>
		public static int Exec(string sql, params object[] args)
		{
			using (MySqlConnection conn = Open())
			{
				return Command(conn, sql, args).ExecuteNonQuery();
			}
		}

		public static object Scalar(string sql, params object[] args)
		{
			using (MySqlConnection conn = Open())
			{
				return Command(conn, sql, args).ExecuteScalar();
			}
		}

		/// <summary>
		/// While it lives, the program logs in with a wrong password, so every query it makes fails.
		/// </summary>
		public static IDisposable FailingLogin()
		{
			return new WrongPassword(AppCore.NowSql);
		}

		private sealed class WrongPassword : IDisposable
		{
			private readonly SqlUserData saved;

			public WrongPassword(SqlUserData saved)
			{
				this.saved = saved;
				AppCore.NowSql = new SqlUserData { IP = saved.IP, Port = saved.Port, User = saved.User, Passd = "wrong" };
			}

			public void Dispose()
			{
				AppCore.NowSql = saved;
			}
		}

		private static MySqlConnection Open()
		{
			MySqlConnection conn = new MySqlConnection("server=127.0.0.1;port=3306;user=gmtool;password=gmtool;SslMode=None;AllowPublicKeyRetrieval=true;ConvertZeroDateTime=true;AllowUserVariables=true;CharacterSet=latin1");
			conn.Open();
			new MySqlCommand("set names latin1", conn).ExecuteNonQuery();
			return conn;
		}

		private static MySqlCommand Command(MySqlConnection conn, string sql, object[] args)
		{
			MySqlCommand command = new MySqlCommand(sql, conn);
			for (int i = 0; i < args.Length; i++)
			{
				command.Parameters.AddWithValue("@p" + i, args[i]);
			}
			return command;
		}
	}
}
