using System.Web;

namespace Sysanix.BLL
{
	/// <summary>
	/// 后台页面的基类
	/// </summary>
	public class AdminBasePage : System.Web.UI.Page
	{
		/// <summary>
		/// 没有权限 purview 时只输出“没有权限”并结束请求
		/// </summary>
		protected void TestPurview(HttpContext context, int purview)
		{
			if (!new BaseBLL().isHavePurview(context, purview))
			{
				context.Response.Write("没有权限");
				context.Response.End();
			}
		}
	}
}
