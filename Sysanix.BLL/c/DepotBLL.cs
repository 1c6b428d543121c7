/*
 * Manages warehouses through their data layer; before deleting, it checks the sales-order table so
 * a warehouse still referenced by an order is kept.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.c
{
	/// <summary>
	/// 仓库
	/// </summary>
	public class DepotBLL : BaseBLL
	{
		private readonly Sysanix.DAL.c.DepotDAL dal = new Sysanix.DAL.c.DepotDAL();
		private readonly Sysanix.DAL.SalesOrderDAL orderdal = new Sysanix.DAL.SalesOrderDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(c_depot model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public c_depot GetModel(int depot_id)
		{
			return dal.GetModel(depot_id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(c_depot model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据；还有销售订单用这个仓库时不删，返回 false
		/// </summary>
		public bool Delete(int depot_id)
		{
			// Any sales order with this depot_id, audited or not, blocks the delete and leaves the
			// row untouched.
			if (orderdal.ExistsBy("depot_id", depot_id))
			{
				return false;
			}
			// The delete's own result is not checked, so an id that no longer exists still returns
			// true.
			dal.Delete(depot_id);
			return true;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<c_depot> GetModelList(string strWhere)
		{
			return dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
		}
		#endregion  BasicMethod
	}
}
