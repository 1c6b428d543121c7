/*
 * Manages logistics companies through their data layer; before deleting, it checks sales orders so
 * a company still referenced by one is kept.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.c
{
	/// <summary>
	/// 物流公司
	/// </summary>
	public class LogisticsBLL : BaseBLL
	{
		private readonly Sysanix.DAL.c.LogisticsDAL dal = new Sysanix.DAL.c.LogisticsDAL();
		private readonly Sysanix.DAL.SalesOrderDAL orderdal = new Sysanix.DAL.SalesOrderDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(c_logistics model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public c_logistics GetModel(int id)
		{
			return dal.GetModel(id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(c_logistics model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据；还有销售订单用这家物流公司时不删，返回 false
		/// </summary>
		public bool Delete(int id)
		{
			// Any sales order with this logistics_id, whatever its state, blocks the delete and
			// returns false.
			if (orderdal.ExistsBy("logistics_id", id))
			{
				return false;
			}
			// The row count from the delete is ignored, so an id that no longer exists still
			// yields true.
			dal.Delete(id);
			return true;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<c_logistics> GetModelList(string strWhere)
		{
			return dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
		}
		#endregion  BasicMethod
	}
}
