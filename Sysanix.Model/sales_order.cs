/*
 * Serializable header of a sales order, keyed by the string sales_orderId that order_detail rows
 * repeat in order_id; it names the creating user, customer, depot and an optional logistics
 * company, with decimal money fields and the auditing user.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 销售订单；state 0 新建，1 已审核
	/// </summary>
	[Serializable]
	public class sales_order
	{
		public string sales_orderId { get; set; }
		public int sales_type { get; set; }
		/// <summary>
		/// Kept as text; the order tests post and read back values such as 2026-03-01 10:00:00.
		/// </summary>
		public string create_date { get; set; }
		public string username { get; set; }
		public int customer_id { get; set; }
		public int depot_id { get; set; }
		public string delivery_type { get; set; }
		public string delivery_place { get; set; }
		/// <summary>
		/// Nullable, so the logistics company can be left unset.
		/// </summary>
		public int? logistics_id { get; set; }
		public string logistics_num { get; set; }
		public decimal sales_income { get; set; }
		public decimal attach_pay { get; set; }
		public decimal discount { get; set; }
		public string description { get; set; }
		public string auditing_user { get; set; }
		public int state { get; set; }
	}
}
