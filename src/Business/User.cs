/*
 * Checks logins, records the logged-in member in session, and reads and writes member rows. The
 * session key UserID set by UserLogined is what GetUserGroupStatic reads later, so the group
 * lookup only works after a login in the same session.
 */
using System;
using System.Data;
using System.Web;

namespace PelroDor.Business
{
	/// <summary>
	/// 会员
	/// </summary>
	public class User
	{
		/// <summary>
		/// 登录校验：1 成功，2 未通过审核，3 已锁定，0 没有该帐号或密码错误
		/// </summary>
		public int UserLoginCheck(string userName, string passWord)
		{
			// Name and password must match together, so an unknown name and a wrong password both
			// return no row.
			DataTable dt = DbHelper.GetTable("SELECT IsPass, IsLock FROM Users WHERE UserName=@p0 AND PassWord=@p1", userName, passWord);
			if (dt.Rows.Count == 0)
				return 0;
			// IsPass is tested before IsLock, so an account that is both unapproved and locked
			// reports 2.
			if (Convert.ToInt32(dt.Rows[0]["IsPass"]) == 0)
				return 2;
			if (Convert.ToInt32(dt.Rows[0]["IsLock"]) == 1)
				return 3;
			return 1;
		}

		/// <summary>
		/// 登录成功后写入会员名与折扣
		/// </summary>
		public void UserLogined(string userName)
		{
			// Stores the member name under UserID and the member's own Dis value under dis.
			HttpContext.Current.Session["UserID"] = userName;
			HttpContext.Current.Session["dis"] = GetUserInfo(userName).Rows[0]["Dis"];
		}

		/// <summary>
		/// 当前登录会员的组
		/// </summary>
		public int GetUserGroupStatic()
		{
			// Without a login, the session value converts to an empty string and no row matches.
			// The null result then converts to 0.
			return Convert.ToInt32(DbHelper.GetScalar("SELECT GroupID FROM Users WHERE UserName=@p0", Convert.ToString(HttpContext.Current.Session["UserID"])));
		}

		public DataTable GetUserInfo(string userName)
		{
			return DbHelper.GetTable("SELECT * FROM Users WHERE UserName=@p0", userName);
		}

		/// <summary>
		/// 注册：1 成功，2 用户名已存在
		/// </summary>
		public int AddUserInfo(string userName, string passWord, string email, string realName, int sex, string tel, string mobile, string address, string zip, string qq, string msn, string mark, int dis, string groupId)
		{
			// A name that already exists returns 2 before any insert is attempted.
			if (GetUserInfo(userName).Rows.Count > 0)
				return 2;
			// New members are stored with IsPass 1 and IsLock 0, so they can log in right away,
			// and 1 is returned when the row goes in.
			return DbHelper.Execute("INSERT INTO Users (UserName, PassWord, Email, RealName, Sex, Tel, Mobile, Address, Zip, QQ, MSN, Mark, Dis, GroupID, IsPass, IsLock) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, 1, 0)", userName, passWord, email, realName, sex, tel, mobile, address, zip, qq, msn, mark, dis, groupId);
		}

		public int UpdateUserInfo(string email, string realName, string tel, string mobile, string qq, string msn, string sex, string address, string zip, string mark, string userName, string groupId)
		{
			// Parameters follow the argument order rather than the SET order: userName is @p10 in
			// the WHERE clause and groupId is @p11.
			return DbHelper.Execute("UPDATE Users SET Email=@p0, RealName=@p1, Tel=@p2, Mobile=@p3, QQ=@p4, MSN=@p5, Sex=@p6, Address=@p7, Zip=@p8, Mark=@p9, GroupID=@p11 WHERE UserName=@p10", email, realName, tel, mobile, qq, msn, sex, address, zip, mark, userName, groupId);
		}

		public void ChangePWD(string userName, string passWord)
		{
			DbHelper.Execute("UPDATE Users SET PassWord=@p1 WHERE UserName=@p0", userName, passWord);
		}
	}
}
