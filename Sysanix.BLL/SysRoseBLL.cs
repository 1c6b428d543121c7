/*
 * Manages roles and the permission sets tied to them, using the role, resource and user data
 * layers together. Deleting a role is refused while users still reference it, and a permission
 * update replaces the role's whole set.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL
{
	/// <summary>
	/// 角色及其权限
	/// </summary>
	public class SysRoseBLL : BaseBLL
	{
		private readonly Sysanix.DAL.SysRoseDAL dal = new Sysanix.DAL.SysRoseDAL();
		private readonly Sysanix.DAL.SysResourceDAL resourcedal = new Sysanix.DAL.SysResourceDAL();
		private readonly Sysanix.DAL.SysUserDAL userdal = new Sysanix.DAL.SysUserDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(sys_rose model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public sys_rose GetModel(int rid)
		{
			return dal.GetModel(rid);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(sys_rose model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除角色及其权限；还有用户属于该角色时不删，返回 false
		/// </summary>
		public bool Delete(int rid)
		{
			// A role still assigned to any user is kept, so no user is left pointing at a missing
			// role.
			if (userdal.ExistsBy("rid", rid))
			{
				return false;
			}
			// An empty list clears the role's rows in sys_rose_resource before the role row itself
			// goes.
			dal.UpdateRoseResource(rid, new List<int>());
			dal.Delete(rid);
			return true;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<sys_rose> GetModelList(string strWhere)
		{
			return dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
		}

		/// <summary>
		/// 所有权限
		/// </summary>
		public List<sys_resource> GetAllSysResource()
		{
			return resourcedal.DataTableToList(resourcedal.GetList("").Tables[0]);
		}

		/// <summary>
		/// 角色所拥有的权限
		/// </summary>
		public List<sys_resource> GetAllSysResourceByRoseID(int rid)
		{
			return resourcedal.DataTableToList(resourcedal.GetListByRose(rid).Tables[0]);
		}

		/// <summary>
		/// 角色的权限改为 rsids 所列（逗号分隔的 rs_id）
		/// </summary>
		public void UpdateRoseResource(int rid, string rsids)
		{
			List<int> ids = new List<int>();
			foreach (string id in rsids.Split(','))
			{
				// Blank pieces are skipped, so "1,,2," becomes [1, 2] and "" clears every
				// permission; a non-numeric piece makes int.Parse throw before anything is
				// written.
				if (id.Trim() != "")
				{
					ids.Add(int.Parse(id));
				}
			}
			dal.UpdateRoseResource(rid, ids);
		}
		#endregion  BasicMethod
	}
}
