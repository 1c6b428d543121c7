/*
 * Data access for the c_customer table, keyed by auto-increment id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.c
{
	/// <summary>
	/// 数据访问类：客户
	/// </summary>
	public class CustomerDAL : BaseDAL<c_customer>
	{
		public CustomerDAL()
			: base("c_customer", "id", true)
		{
		}
	}
}
