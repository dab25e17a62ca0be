/*
 * Reads one news row by ID and adds one to its ReadCount on each call to UpdateNewsReadCount.
 */
using System;
using System.Data;

namespace PelroDor.Business
{
	/// <summary>
	/// 资讯
	/// </summary>
	public class News
	{
		public DataTable GetNewsInfo(int id)
		{
			return DbHelper.GetTable("SELECT * FROM News WHERE ID=@p0", id);
		}

		public void UpdateNewsReadCount(int id)
		{
			DbHelper.Execute("UPDATE News SET ReadCount=ReadCount+1 WHERE ID=@p0", id);
		}
	}
}
