/*
 * Data access for products; reads come from a subquery that adds type and brand names, while
 * writes use the products table.
 */
using Sysanix.Model;

namespace Sysanix.DAL.products
{
	/// <summary>
	/// 数据访问类：商品；列表带出类型名 type_name 和品牌名 brand_name
	/// </summary>
	public class ProductsDAL : BaseDAL<Sysanix.Model.products>
	{
		public ProductsDAL()
			: base("products", "product_id", true)
		{
			source = "(select p.*, t.type_name, b.brand_name from products p"
				+ " left join products_type t on t.type_id = p.type_id"
				+ " left join products_brand b on b.brand_id = p.brand_id) v";
		}
	}
}
