/*
 * Data access for permission records (sys_resource), plus a lookup of the permissions linked to
 * one role through sys_rose_resource.
 */
using System.Data;
using MySqlConnector;
using Sysanix.Model;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问类：权限
	/// </summary>
	public class SysResourceDAL : BaseDAL<sys_resource>
	{
		public SysResourceDAL()
			: base("sys_resource", "rs_id", false)
		{
		}

		/// <summary>
		/// 角色所拥有的权限
		/// </summary>
		public DataSet GetListByRose(int rid)
		{
			return GetList("rs_id in (select rs_id from sys_rose_resource where rid=@rid)", new MySqlParameter("@rid", rid));
		}
	}
}
