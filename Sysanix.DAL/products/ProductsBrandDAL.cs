/*
 * Data access for the products_brand table, keyed by auto-increment brand_id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.products
{
	/// <summary>
	/// 数据访问类：商品品牌
	/// </summary>
	public class ProductsBrandDAL : BaseDAL<products_brand>
	{
		public ProductsBrandDAL()
			: base("products_brand", "brand_id", true)
		{
		}
	}
}
