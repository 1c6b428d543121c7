/*
 * Applies sales-order rules on top of the order data layer: single-order add, update and fetch, an
 * editability check, a filtered page query, and batch audit, unaudit and delete. Each batch method
 * returns JSON with a success flag and how many orders actually changed. State moves only 0→1 or
 * 1→0 through guarded updates, so ids already in the other state, or missing, add nothing to the
 * count.
 */
using Newtonsoft.Json;
using Sysanix.Common;
using Sysanix.Model;

namespace Sysanix.BLL
{
	/// <summary>
	/// 销售订单：state 0 新建，1 已审核
	/// </summary>
	public class SalesOrderBLL : BaseBLL
	{
		private readonly Sysanix.DAL.SalesOrderDAL dal = new Sysanix.DAL.SalesOrderDAL();
		private readonly Sysanix.DAL.OrderDetailDAL detaildal = new Sysanix.DAL.OrderDetailDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(sales_order model)
		{
			dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sales_order model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 按订单编号得到一个对象实体
		/// </summary>
		public sales_order getByOrderNum(string sales_orderId)
		{
			return dal.GetModel(sales_orderId);
		}

		/// <summary>
		/// 订单由 username 所建且尚未审核时才可改动
		/// </summary>
		public bool IsEditable(string sales_orderId, string username)
		{
			sales_order order = dal.GetModel(sales_orderId);
			// A missing order or one already audited gives false; the stored name is trimmed
			// before the comparison.
			return order != null && order.state == 0 && order.username.Trim().Equals(username);
		}

		/// <summary>
		/// 分页列表，新单在前；编号、起止日期、制单人各条件给出时才生效
		/// </summary>
		public Page<sales_order> GetListByPage(int start, int pagesize, string orderNum, string bdate, string edate, string username)
		{
			Page<sales_order> r = new Page<sales_order>();
			int totalCount;
			// start is a row offset, turned into a 1-based page: start 40 with pagesize 20 gives
			// page 3.
			r.root = dal.DataTableToList(dal.GetList(pagesize, start / pagesize + 1, orderNum, bdate, edate, username, out totalCount).Tables[0]);
			r.totalProperty = totalCount;
			r.success = true;
			return r;
		}

		/// <summary>
		/// 审核：新建的订单改为已审核，审核人为 user
		/// </summary>
		public string AuditingOrders(string user, string[] ids)
		{
			int count = 0;
			foreach (string id in ids)
			{
				// UpdateState gives 0 for ids missing or not in state 0, so count is the number
				// actually audited.
				count += dal.UpdateState(id, 0, 1, user);
			}
			return Result("审核了" + count + "个订单！");
		}

		/// <summary>
		/// 反审核：已审核的订单改回新建，不再有审核人
		/// </summary>
		public string UnAuditingOrders(string user, string[] ids)
		{
			int count = 0;
			foreach (string id in ids)
			{
				count += dal.UpdateState(id, 1, 0, "");
			}
			return Result("反审核了" + count + "个订单！");
		}

		/// <summary>
		/// 删除新建的订单及其明细；已审核的订单不删
		/// </summary>
		public string DeleteOrders(string user, string[] ids)
		{
			int count = 0;
			foreach (string id in ids)
			{
				// Details are removed only after the order row itself was deleted, so audited
				// orders keep their details.
				if (dal.DeleteUnaudited(id) > 0)
				{
					detaildal.DeleteBy("order_id", id);
					count++;
				}
			}
			return Result("删除了" + count + "个订单！");
		}

		private static string Result(string msg)
		{
			PageSuccess success = new PageSuccess();
			success.success = true;
			success.msg = msg;
			return JavaScriptConvert.SerializeObject(success);
		}
		#endregion  BasicMethod
	}
}
