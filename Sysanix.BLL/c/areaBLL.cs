/*
 * Manages regions stored as a parent_id tree: it refuses to delete a region that still has
 * sub-regions and returns lists with their subtrees filled in.
 */
using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.c
{
	/// <summary>
	/// 地区（无限级）
	/// </summary>
	public class areaBLL : BaseBLL
	{
		private readonly Sysanix.DAL.c.areaDAL dal = new Sysanix.DAL.c.areaDAL();

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(c_area model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public c_area GetModel(int id)
		{
			return dal.GetModel(id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(c_area model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据；还有下级地区时不删，返回 false
		/// </summary>
		public bool Delete(int id)
		{
			if (dal.ExistsBy("parent_id", id))
			{
				return false;
			}
			dal.Delete(id);
			return true;
		}

		/// <summary>
		/// 获得数据列表，每项的 children 逐级填入其下级
		/// </summary>
		public List<c_area> GetModelList(string strWhere)
		{
			// The whole table is read once so children can be found in memory rather than by a
			// query per node.
			List<c_area> all = dal.DataTableToList(dal.GetList("").Tables[0]);
			List<c_area> list = dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
			FillChildren(list, all);
			return list;
		}

		private static void FillChildren(List<c_area> list, List<c_area> all)
		{
			foreach (c_area model in list)
			{
				// Each node gets every row whose parent_id equals its id, then recurses; a row
				// with parent_id 1 lands in node 1's children, and a leaf gets an empty list.
				model.children = all.FindAll(m => m.parent_id == model.id);
				FillChildren(model.children, all);
			}
		}
		#endregion  BasicMethod
	}
}
