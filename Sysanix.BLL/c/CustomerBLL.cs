using System.Collections.Generic;
using Sysanix.Model;

namespace Sysanix.BLL.c
{
	/// <summary>
	/// 客户
	/// </summary>
	public class CustomerBLL : BaseBLL
	{
		private readonly Sysanix.DAL.c.CustomerDAL dal = new Sysanix.DAL.c.CustomerDAL();

		#region  BasicMethod

		/// <summary>
		/// 用户名是否已经存在
		/// </summary>
		public bool IsExistsByUserName(string username)
		{
			return dal.ExistsBy("username", username);
		}

		/// <summary>
		/// 邮箱是否已经存在
		/// </summary>
		public bool IsExistsByEmail(string email)
		{
			return dal.ExistsBy("email", email);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(c_customer model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public c_customer GetModel(int id)
		{
			return dal.GetModel(id);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(c_customer model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<c_customer> GetModelList(string strWhere)
		{
			return dal.DataTableToList(dal.GetList(strWhere).Tables[0]);
		}
		#endregion  BasicMethod
	}
}
