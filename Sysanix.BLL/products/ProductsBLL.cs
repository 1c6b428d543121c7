/*
 * Business logic for product records, mostly handing calls to the product data-access object while
 * adding three behaviours of its own. Delete refuses to remove a product that any order-detail row
 * still references. GetModelByCache reads a single product through the shared data cache. The list
 * methods turn query tables into product model lists, and the paged variant converts a zero-based
 * row offset into a one-based page number and pairs the page with a filtered total count.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Sysanix.Common;
using Sysanix.Model;
namespace Sysanix.BLL.products
{
	/// <summary>
	/// products
	/// </summary>
	public class ProductsBLL:BaseBLL
	{
		private readonly Sysanix.DAL.products.ProductsDAL dal=new Sysanix.DAL.products.ProductsDAL();
        /// <summary>
        /// Order-detail data access, used only by Delete to find rows that reference a product.
        /// </summary>
        private readonly Sysanix.DAL.OrderDetailDAL ordersdal = new Sysanix.DAL.OrderDetailDAL();

		public ProductsBLL()
		{}
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int product_id)
		{
			return dal.Exists(product_id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Sysanix.Model.products model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Sysanix.Model.products model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int product_id)
		{
            // The filter is built from the integer id, so it can only hold digits and an optional
            // minus sign; any matching order-detail row makes Delete return false with nothing
            // removed, otherwise it deletes and returns true.
            DataSet ds = ordersdal.GetList(" products_id=" + product_id);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {

                return false;
            }
            else
            {
                dal.Delete(product_id);
                return true;
            }
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Sysanix.Model.products GetModel(int product_id)
		{
			return dal.GetModel(product_id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public Sysanix.Model.products GetModelByCache(int product_id)
		{
			
			// One cache entry per product id, for example id 7 uses key "productsModel-7".
			string CacheKey = "productsModel-" + product_id;
			object objModel = Sysanix.Common.DataCache.GetCache(CacheKey);
			// On a cache miss the record is loaded from the database; only non-null results are
			// stored, so a missing product is queried again on every call.
			if (objModel == null)
			{
				objModel = dal.GetModel(product_id);
				try
				{
					if (objModel != null)
					{
						// The entry expires an absolute ModelCache minutes from now with no
						// sliding renewal; any exception while reading the setting or storing the
						// entry is swallowed, and the loaded model is still returned.
						int ModelCache = Sysanix.Common.ConfigHelper.GetConfigInt("ModelCache");
                        Sysanix.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
					}
				}
				catch{}
			}
			return (Sysanix.Model.products)objModel;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top,strWhere,filedOrder);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Sysanix.Model.products> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the returned DataSet is converted.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 将DataTable对象转化成List实体
		/// </summary>
		public List<Sysanix.Model.products> DataTableToList(DataTable dt)
		{
			List<Sysanix.Model.products> modelList = new List<Sysanix.Model.products>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Sysanix.Model.products model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Sysanix.Model.products();
					// Numeric columns are parsed only when their text is non-empty, so a DBNull
					// value (which gives an empty string) leaves the model's default in place;
					// non-numeric text would make Parse throw and abort the whole list.
					if(dt.Rows[n]["product_id"].ToString()!="")
					{
					model.product_id=int.Parse(dt.Rows[n]["product_id"].ToString());
					}
					model.product_name= dt.Rows[n]["product_name"].ToString();
					if(dt.Rows[n]["type_id"].ToString()!="")
					{
					model.type_id=int.Parse(dt.Rows[n]["type_id"].ToString());
					}
					if(dt.Rows[n]["brand_id"].ToString()!="")
					{
					model.brand_id=int.Parse(dt.Rows[n]["brand_id"].ToString());
					}
					if(dt.Rows[n]["cost_price"].ToString()!="")
					{
					model.cost_price=double.Parse(dt.Rows[n]["cost_price"].ToString());
					}
					if(dt.Rows[n]["wholesale_price"].ToString()!="")
					{
					model.wholesale_price=double.Parse(dt.Rows[n]["wholesale_price"].ToString());
					}
					if(dt.Rows[n]["retail_price"].ToString()!="")
					{
					model.retail_price=double.Parse(dt.Rows[n]["retail_price"].ToString());
					}
					model.units= dt.Rows[n]["units"].ToString();
					model.weight= dt.Rows[n]["weight"].ToString();
					model.material= dt.Rows[n]["material"].ToString();
					model.spec= dt.Rows[n]["spec"].ToString();
					model.prc= dt.Rows[n]["prc"].ToString();
					if(dt.Rows[n]["upperLimit"].ToString()!="")
					{
					model.upperLimit=int.Parse(dt.Rows[n]["upperLimit"].ToString());
					}
					if(dt.Rows[n]["lowerLimit"].ToString()!="")
					{
					model.lowerLimit=int.Parse(dt.Rows[n]["lowerLimit"].ToString());
					}
					model.expiry_date= dt.Rows[n]["expiry_date"].ToString();
					model.code= dt.Rows[n]["code"].ToString();
					model.description= dt.Rows[n]["description"].ToString();
                    if (dt.Rows[n]["type_name"] != null)
                    {
                        model.type_name = dt.Rows[n]["type_name"].ToString();
                    }
                    if (dt.Rows[n]["brand_name"] != null)
                    {
                        model.brand_name = dt.Rows[n]["brand_name"].ToString();
                    }
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

        /// <summary>
        /// 根据起始数和页大小获取分页列表
        /// </summary>
        /// <param name="start">起始数</param>
        /// <param name="pagesize">每页显示数</param>
        /// <returns>分页列表</returns>
        public Page<Model.products> GetListByPage(int start, int pagesize, string strWhere)
        {
            Page<Model.products> r = new Page<Model.products>();
            // The total uses the same filter as the page query, so totalProperty counts every
            // matching row while root holds only the current page.
            int totalCount = dal.getSqlRecordCount(strWhere);
            // Integer division maps the offset to a page, for example start 40 with pagesize 20
            // gives 2, incremented to page 3; start 45 lands on page 3 as well, and a pagesize of
            // 0 throws DivideByZeroException.
            int dangqianyeshu = start / pagesize;
            dangqianyeshu++;
            DataSet ds = dal.GetList(pagesize, dangqianyeshu, strWhere);
            r.totalProperty = totalCount;
            r.root = DataTableToList(ds.Tables[0]);
            r.success = true;
            return r;
        }
#endregion  BasicMethod
	}
}
