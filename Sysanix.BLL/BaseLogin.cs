/*
 * Keeps sign-in state as the user name under a single session key: login checks the password
 * against the sys_user record and stores that name, getUserName reads it back, and logout removes
 * it.
 */
using System.Web;
using Sysanix.Model;

namespace Sysanix.BLL
{
	/// <summary>
	/// 登录状态：登录的用户名保存在 Session 中
	/// </summary>
	public static class BaseLogin
	{
		private const string SessionKey = "username";

		/// <summary>
		/// 当前登录的用户名，未登录时为 null
		/// </summary>
		public static string getUserName(HttpContext context)
		{
			if (context == null || context.Session == null)
			{
				return null;
			}
			return context.Session[SessionKey] as string;
		}

		/// <summary>
		/// 用户名和密码与 sys_user 相符时登录
		/// </summary>
		public static bool login(HttpContext context, string username, string password)
		{
			sys_user user = new SysUserBLL().GetModel(username);
			if (user == null || user.password != password)
			{
				return false;
			}
			// Stores the record's own user name, not the typed one.
			context.Session[SessionKey] = user.username;
			return true;
		}

		/// <summary>
		/// 登出
		/// </summary>
		public static void logout(HttpContext context)
		{
			context.Session.Remove(SessionKey);
		}
	}
}
