/*
 * Wraps the system user data layer, addressing users by user name, and builds paged list results.
 */
using Sysanix.Common;
using Sysanix.Model;

namespace Sysanix.BLL
{
	/// <summary>
	/// 系统用户
	/// </summary>
	public class SysUserBLL : BaseBLL
	{
		private readonly Sysanix.DAL.SysUserDAL dal = new Sysanix.DAL.SysUserDAL();

		#region  BasicMethod

		/// <summary>
		/// 按用户名得到一个对象实体，没有时为 null
		/// </summary>
		public sys_user GetModel(string username)
		{
			return dal.GetModelBy("username", username);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(sys_user model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sys_user model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 按用户名删除
		/// </summary>
		public void Delete(string username)
		{
			dal.DeleteBy("username", username);
		}

		/// <summary>
		/// 根据起始数和页大小获取分页列表
		/// </summary>
		public Page<sys_user> GetListByPage(int start, int pagesize, string strWhere)
		{
			Page<sys_user> r = new Page<sys_user>();
			// The total uses the same filter as the page, so totalProperty counts every match, not
			// just this page.
			r.totalProperty = dal.getSqlRecordCount(strWhere);
			// start is a row offset: start 0 with pagesize 15 gives page 1, start 30 gives page 3.
			r.root = dal.DataTableToList(dal.GetList(pagesize, start / pagesize + 1, strWhere).Tables[0]);
			r.success = true;
			return r;
		}
		#endregion  BasicMethod
	}
}
