/*
 * Data access for sales orders, keyed by a sales_orderId the caller supplies and listed newest
 * first. It adds a filtered paged query that also returns the total, a state change guarded by the
 * current state for audit and unaudit, and a delete limited to unaudited orders.
 */
using System.Collections.Generic;
using System.Data;
using MySqlConnector;
using Sysanix.Model;

namespace Sysanix.DAL
{
	/// <summary>
	/// 数据访问类：销售订单，新单在前
	/// </summary>
	public class SalesOrderDAL : BaseDAL<sales_order>
	{
		public SalesOrderDAL()
			: base("sales_order", "sales_orderId", false)
		{
			// sales_orderId breaks ties between orders created at the same moment, keeping page
			// boundaries stable.
			orderBy = "create_date desc, sales_orderId desc";
		}

		/// <summary>
		/// 分页查询：编号包含 orderNum、不早于 bdate、不晚于 edate 当天、属于 username，各条件给出时才生效
		/// </summary>
		public DataSet GetList(int PageSize, int PageIndex, string orderNum, string bdate, string edate, string username, out int total)
		{
			List<string> where = new List<string>();
			List<MySqlParameter> parms = new List<MySqlParameter>();
			if (!string.IsNullOrEmpty(orderNum))
			{
				where.Add("sales_orderId like @orderNum");
				// Wildcards on both sides make this a contains match on the order number.
				parms.Add(new MySqlParameter("@orderNum", "%" + orderNum + "%"));
			}
			if (!string.IsNullOrEmpty(bdate))
			{
				where.Add("create_date >= @bdate");
				parms.Add(new MySqlParameter("@bdate", bdate));
			}
			if (!string.IsNullOrEmpty(edate))
			{
				where.Add("date(create_date) <= @edate");
				// date() drops the time part, so every order created on the edate day is included.
				parms.Add(new MySqlParameter("@edate", edate));
			}
			// Only null skips this filter; an empty string matches orders with an empty username.
			if (username != null)
			{
				where.Add("username=@username");
				parms.Add(new MySqlParameter("@username", username));
			}
			string strWhere = string.Join(" and ", where);
			total = getSqlRecordCount(strWhere, parms.ToArray());
			return GetList(PageSize, PageIndex, strWhere, parms.ToArray());
		}

		/// <summary>
		/// 状态为 fromState 的订单改为 toState，审核人记为 auditingUser；返回改动的行数
		/// </summary>
		public int UpdateState(string sales_orderId, int fromState, int toState, string auditingUser)
		{
			// The state in the where clause makes the change conditional: an order not in
			// fromState is untouched and counts 0.
			string strSql = "update sales_order set state=@toState, auditing_user=@auditing_user where sales_orderId=@sales_orderId and state=@fromState";
			return DbHelperSQL.ExecuteSql(strSql, new MySqlParameter("@toState", toState), new MySqlParameter("@auditing_user", auditingUser),
				new MySqlParameter("@sales_orderId", sales_orderId), new MySqlParameter("@fromState", fromState));
		}

		/// <summary>
		/// 删除未审核（state 0）的订单，返回删除的行数
		/// </summary>
		public int DeleteUnaudited(string sales_orderId)
		{
			return DbHelperSQL.ExecuteSql("delete from sales_order where sales_orderId=@sales_orderId and state=0", new MySqlParameter("@sales_orderId", sales_orderId));
		}
	}
}
