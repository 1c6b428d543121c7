/*
 * Checks whether the logged-in user's role holds a permission number: no user name means false,
 * otherwise the user data layer decides.
 */
using System.Web;

namespace Sysanix.BLL
{
	/// <summary>
	/// 业务类的基类：权限检查
	/// </summary>
	public class BaseBLL
	{
		/// <summary>
		/// 当前登录用户的角色是否拥有权限 purview（sys_resource.rs_id）
		/// </summary>
		public bool isHavePurview(HttpContext context, int purview)
		{
			string username = BaseLogin.getUserName(context);
			return username != null && new Sysanix.DAL.SysUserDAL().IsHavePurview(username, purview);
		}
	}
}
