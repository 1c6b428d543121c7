/*
 * Data access for system users, plus a permission check through the user's role.
 */
using System;
using MySqlConnector;
using Sysanix.Model;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问类：系统用户
	/// </summary>
	public class SysUserDAL : BaseDAL<sys_user>
	{
		public SysUserDAL()
			: base("sys_user", "uid", true)
		{
		}

		/// <summary>
		/// 用户的角色是否拥有该权限
		/// </summary>
		public bool IsHavePurview(string username, int rs_id)
		{
			// An unknown name or a role without this rs_id matches no row, so the count is 0 and
			// false.
			string strSql = "select count(1) from sys_user u join sys_rose_resource g on g.rid = u.rid where u.username=@username and g.rs_id=@rs_id";
			return Convert.ToInt32(DbHelperSQL.GetSingle(strSql, new MySqlParameter("@username", username), new MySqlParameter("@rs_id", rs_id))) > 0;
		}
	}
}
