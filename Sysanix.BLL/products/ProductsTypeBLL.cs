/*
 * Manages product types as a parent_id tree: a delete is refused while sub-types or products
 * remain, and lists come back with each node's subtree attached.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.products
{
	/// <summary>
	/// 商品类型（无限级）
	/// </summary>
	public class ProductsTypeBLL : BaseBLL
	{
		private readonly Sysanix.DAL.products.ProductsTypeDAL dal = new Sysanix.DAL.products.ProductsTypeDAL();
		private readonly Sysanix.DAL.products.ProductsDAL productsdal = new Sysanix.DAL.products.ProductsDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(products_type model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public products_type GetModel(int type_id)
		{
			return dal.GetModel(type_id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(products_type model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据；还有下级类型或商品时不删，返回 false
		/// </summary>
		public bool Delete(int type_id)
		{
			// A child type or any product with this type_id keeps the record; the product query
			// runs only when no child type is found.
			if (dal.ExistsBy("parent_id", type_id) || productsdal.ExistsBy("type_id", type_id))
			{
				return false;
			}
			dal.Delete(type_id);
			return true;
		}

		/// <summary>
		/// 获得数据列表，每项的 children 逐级填入其下级
		/// </summary>
		public List<products_type> GetModelList(string strWhere)
		{
			// All types are read once for the in-memory search; list holds only the rows matching
			// strWhere, which become the roots.
			List<products_type> all = dal.DataTableToList(dal.GetList("").Tables[0]);
			List<products_type> list = dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
			FillChildren(list, all);
			return list;
		}

		private static void FillChildren(List<products_type> list, List<products_type> all)
		{
			foreach (products_type model in list)
			{
				// Children match on the node's type_id; a node without any gets an empty list, and
				// each child is filled in turn.
				model.children = all.FindAll(m => m.parent_id == model.type_id);
				FillChildren(model.children, all);
			}
		}
		#endregion  BasicMethod
	}
}
