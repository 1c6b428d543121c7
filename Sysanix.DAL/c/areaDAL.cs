/*
 * Data access for the c_area table, keyed by auto-increment id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.c
{
	/// <summary>
	/// 数据访问类：地区
	/// </summary>
	public class areaDAL : BaseDAL<c_area>
	{
		public areaDAL()
			: base("c_area", "id", true)
		{
		}
	}
}
