/*
 * Serializable brand record with id, name, description and an integer state, which the brand
 * update test sets to 1.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 商品品牌
	/// </summary>
	[Serializable]
	public class products_brand
	{
		public int brand_id { get; set; }
		public string brand_name { get; set; }
		public string description { get; set; }
		public int state { get; set; }
	}
}
