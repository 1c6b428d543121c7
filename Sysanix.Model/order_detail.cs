/*
 * Serializable line of a sales order, tying an order number string to a product id with price,
 * discount rate and quantity.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 销售订单明细
	/// </summary>
	[Serializable]
	public class order_detail
	{
		public int id { get; set; }
		public string order_id { get; set; }
		public decimal price { get; set; }
		public decimal discount_rate { get; set; }
		public int quantity { get; set; }
		public int products_id { get; set; }
	}
}
