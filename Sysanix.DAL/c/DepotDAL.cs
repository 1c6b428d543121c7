/*
 * Data access for the c_depot table, keyed by auto-increment depot_id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.c
{
	/// <summary>
	/// 数据访问类：仓库
	/// </summary>
	public class DepotDAL : BaseDAL<c_depot>
	{
		public DepotDAL()
			: base("c_depot", "depot_id", true)
		{
		}
	}
}
