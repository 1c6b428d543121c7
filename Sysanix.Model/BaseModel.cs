namespace Sysanix.Model
{
	public class BaseModel
	{
		/// <summary>
		/// 操作所需的权限编号（sys_resource.rs_id）
		/// </summary>
		public class Action
		{
			/// <summary>
			/// 销售订单管理
			/// </summary>
			public const int DeleteSalesOrder = 13;
		}
	}
}
