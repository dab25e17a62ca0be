/*
 * Runs parameterized SQL against the SQLite file named by the DBPath app setting, which is mapped
 * from a site path to a disk path. Each public call gets a freshly opened connection from Command
 * and binds args by position to @p0, @p1 and so on. It runs one command, then disposes the command
 * and its connection before returning, so no connection is kept between calls.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Hosting;
using Mono.Data.Sqlite;

namespace PelroDor.Business
{
	/// <summary>
	/// SQLite 数据库访问类，SQL 中的 @p0、@p1…… 依次取 args 的值。
	/// </summary>
	public class DbHelper
	{
		private static SqliteCommand Command(string sql, object[] args)
		{
			SqliteConnection conn = new SqliteConnection("Data Source=" + HostingEnvironment.MapPath(ConfigurationManager.AppSettings["DBPath"]));
			conn.Open();
			SqliteCommand cmd = new SqliteCommand(sql, conn);
			// Argument i becomes @p{i}, so args ("a", 5) give @p0 = "a" and @p1 = 5. SQL may use
			// one name several times, as AddOrders does with @p0.
			for (int i = 0; i < args.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, args[i]);
			return cmd;
		}

		public static DataTable GetTable(string sql, params object[] args)
		{
			// Command created the connection, so the second using is what closes it once the
			// result is read.
			using (SqliteCommand cmd = Command(sql, args))
			using (cmd.Connection)
			{
				DataTable dt = new DataTable();
				new SqliteDataAdapter(cmd).Fill(dt);
				return dt;
			}
		}

		public static object GetScalar(string sql, params object[] args)
		{
			using (SqliteCommand cmd = Command(sql, args))
			using (cmd.Connection)
			{
				object o = cmd.ExecuteScalar();
				// A NULL column value and, as ADO.NET does, a query with no rows both come back as
				// null. Callers test that null to apply their defaults.
				return o == DBNull.Value ? null : o;
			}
		}

		public static int Execute(string sql, params object[] args)
		{
			using (SqliteCommand cmd = Command(sql, args))
			using (cmd.Connection)
			{
				// Returns the number of rows affected, so a single-row insert that succeeds gives
				// 1.
				return cmd.ExecuteNonQuery();
			}
		}
	}
}
