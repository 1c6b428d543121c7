/*
 * Data access for the products_type table, keyed by auto-increment type_id.
 */
using Sysanix.Model;

namespace Sysanix.DAL.products
{
	/// <summary>
	/// 数据访问类：商品类型
	/// </summary>
	public class ProductsTypeDAL : BaseDAL<products_type>
	{
		public ProductsTypeDAL()
			: base("products_type", "type_id", true)
		{
		}
	}
}
