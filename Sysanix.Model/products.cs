/*
 * Serializable product record: integer type and brand ids, three double prices, integer upper and
 * lower limits and several descriptive strings, with the type and brand names carried beside the
 * ids for display.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 商品；type_name、brand_name 取自类型和品牌
	/// </summary>
	[Serializable]
	public class products
	{
		public int product_id { get; set; }
		public string product_name { get; set; }
		public int type_id { get; set; }
		public int brand_id { get; set; }
		public double cost_price { get; set; }
		public double wholesale_price { get; set; }
		public double retail_price { get; set; }
		public string units { get; set; }
		public string weight { get; set; }
		public string material { get; set; }
		public string spec { get; set; }
		public string prc { get; set; }
		public int upperLimit { get; set; }
		public int lowerLimit { get; set; }
		public string expiry_date { get; set; }
		public string code { get; set; }
		/// <summary>
		/// The product list test adds a product with a description but reads an empty description
		/// back from the list.
		/// </summary>
		public string description { get; set; }
		public string type_name { get; set; }
		public string brand_name { get; set; }
	}
}
