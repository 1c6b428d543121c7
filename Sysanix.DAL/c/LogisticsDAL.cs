/*
 * Data access for the c_logistics table, keyed by auto-increment id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.c
{
	/// <summary>
	/// 数据访问类：物流公司
	/// </summary>
	public class LogisticsDAL : BaseDAL<c_logistics>
	{
		public LogisticsDAL()
			: base("c_logistics", "id", true)
		{
		}
	}
}
