/*
 * Reads single-page columns by ID or by GID group, and finds the lowest page ID.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 单页栏目
	/// </summary>
	public class SinglePage
	{
		public string GetSingleName(string sid)
		{
			// An unknown ID gives an empty string rather than null.
			return Convert.ToString(DbHelper.GetScalar("SELECT SingleName FROM SinglePage WHERE ID=@p0", sid));
		}

		public DataTable GetSingleList(int gid)
		{
			return DbHelper.GetTable("SELECT * FROM SinglePage WHERE GID=@p0 ORDER BY ID", gid);
		}

		public DataTable GetSingleInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM SinglePage WHERE ID=@p0", id);
		}

		/// <summary>
		/// 第一个单页的编号
		/// </summary>
		public int GetTopSingleID()
		{
			// MIN over an empty table is NULL, which becomes null and then 0 after
			// Convert.ToInt32.
			return Convert.ToInt32(DbHelper.GetScalar("SELECT MIN(ID) FROM SinglePage"));
		}
	}
}
