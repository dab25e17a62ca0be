/*
 * Stores one franchise application as a new JoinInfo row. The thirteen arguments bind in order to
 * @p0 through @p12, which line up with the column list, so reordering either side shifts values
 * into the wrong columns.
 */
using System;

namespace PelroDor.Business
{
	/// <summary>
	/// 加盟申请
	/// </summary>
	public class JoinInfo
	{
		public int AddJoinInfo(string realname, string tel1, string tel2, string email, string mobile, string address, string zip, int businesstype, int opentime, int liaojie, int kanfa, string txt, string city)
		{
			// Returns the affected row count, so 1 means the row was stored.
			return DbHelper.Execute("INSERT INTO JoinInfo (realname, tel1, tel2, email, mobile, address, zip, businesstype, opentime, liaojie, kanfa, txt, city) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)", realname, tel1, tel2, email, mobile, address, zip, businesstype, opentime, liaojie, kanfa, txt, city);
		}
	}
}
