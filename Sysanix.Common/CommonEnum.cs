/*
 * Names permission numbers (sys_resource.rs_id) so permission checks read clearly.
 */
namespace Sysanix.Common
{
	public class CommonEnum
	{
		/// <summary>
		/// 权限编号（sys_resource.rs_id）
		/// </summary>
		public enum user_purview
		{
			行政区域管理 = 2
		}
	}
}
