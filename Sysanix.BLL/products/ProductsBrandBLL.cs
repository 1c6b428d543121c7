/*
 * Manages product brands through their data layer and refuses to delete a brand that any product
 * still uses.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.products
{
	/// <summary>
	/// 商品品牌
	/// </summary>
	public class ProductsBrandBLL : BaseBLL
	{
		private readonly Sysanix.DAL.products.ProductsBrandDAL dal = new Sysanix.DAL.products.ProductsBrandDAL();
		private readonly Sysanix.DAL.products.ProductsDAL productsdal = new Sysanix.DAL.products.ProductsDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(products_brand model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public products_brand GetModel(int brand_id)
		{
			return dal.GetModel(brand_id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(products_brand model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据；还有商品属于这个品牌时不删，返回 false
		/// </summary>
		public bool Delete(int brand_id)
		{
			// Any product row with this brand_id blocks the delete; the brand stays and false is
			// returned.
			if (productsdal.ExistsBy("brand_id", brand_id))
			{
				return false;
			}
			// The delete's own result is not checked, so true also comes back when the id no
			// longer existed.
			dal.Delete(brand_id);
			return true;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<products_brand> GetModelList(string strWhere)
		{
			return dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
		}
		#endregion  BasicMethod
	}
}
