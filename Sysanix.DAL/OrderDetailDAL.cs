/*
 * Data access for the order_detail table, keyed by auto-increment id.
 */
using Sysanix.Model;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问类：销售订单明细
	/// </summary>
	public class OrderDetailDAL : BaseDAL<order_detail>
	{
		public OrderDetailDAL()
			: base("order_detail", "id", true)
		{
		}
	}
}
