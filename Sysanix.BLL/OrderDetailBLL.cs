using Sysanix.Model;

namespace Sysanix.BLL
{
	/// <summary>
	/// 销售订单明细
	/// </summary>
	public class OrderDetailBLL : BaseBLL
	{
		private readonly Sysanix.DAL.OrderDetailDAL dal = new Sysanix.DAL.OrderDetailDAL();

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(order_detail model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 删除订单的全部明细
		/// </summary>
		public bool DeleteByOrderId(string order_id)
		{
			dal.DeleteBy("order_id", order_id);
			return true;
		}
	}
}
