/*
 * Data access for roles, with a method that replaces a role's rows in the sys_rose_resource link
 * table.
 */
using System.Collections.Generic;
using MySqlConnector;
using Sysanix.Model;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问类：角色，及其所拥有的权限（sys_rose_resource）
	/// </summary>
	public class SysRoseDAL : BaseDAL<sys_rose>
	{
		public SysRoseDAL()
			: base("sys_rose", "rid", true)
		{
		}

		/// <summary>
		/// 角色的权限改为 rsIds 所列
		/// </summary>
		public void UpdateRoseResource(int rid, List<int> rsIds)
		{
			// All old links go first, then one insert per id, each as its own statement.
			DbHelperSQL.ExecuteSql("delete from sys_rose_resource where rid=@rid", new MySqlParameter("@rid", rid));
			foreach (int rs_id in rsIds)
			{
				DbHelperSQL.ExecuteSql("insert into sys_rose_resource (rid, rs_id) values (@rid, @rs_id)", new MySqlParameter("@rid", rid), new MySqlParameter("@rs_id", rs_id));
			}
		}
	}
}
