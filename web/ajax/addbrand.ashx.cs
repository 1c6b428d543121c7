/*
 * Adds a product brand over HTTP by reading the brand name and description from request fields.
 * When the name is present and bll.isHavePurview(context, 8) passes, it builds a products_brand
 * with state 0 and hands it to ProductsBrandBLL.Add; otherwise it reports a parameter error.
 * Either way it answers with a PageSuccess serialized as JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL.products;
using Sysanix.Model;
using Sysanix.Common;
using Newtonsoft.Json;

namespace Sysanix.Web.ajax.product_brand
{
    /// <summary>
    /// AddBrand 的摘要说明
    /// </summary>
    public class AddBrand : IHttpHandler, IRequiresSessionState
    {
        private ProductsBrandBLL bll = new ProductsBrandBLL();

        /// <summary>
        /// 品牌添加业务逻辑
        /// </summary>
        /// <param name="context"></param>
        public void ProcessRequest(HttpContext context)
        {
            string brand_name = context.Request["brand.brand_name"];
            string brand_description = context.Request["brand.description"];

            PageSuccess page = new PageSuccess();

            // The && short-circuits, so the permission check runs only for a non-empty name; a
            // failed permission check gets the same "参数有误！" reply as a missing name.
            if (!string.IsNullOrEmpty(brand_name) && !"".Equals(brand_name)&&bll.isHavePurview(context, 8))
            {
                products_brand model = new products_brand();
                model.brand_name = brand_name;
                model.description = brand_description;
                model.state = 0;

                bll.Add(model);
                // Success is reported whenever Add returns without throwing, since its result is
                // not checked.
                page.success = true;
                page.msg = "添加成功！";
            }
            else
            {
                page.success = false;
                page.msg = "参数有误！";
            }
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write(JavaScriptConvert.SerializeObject(page)); 
        }

        /// <summary>
        /// Returning false makes ASP.NET create a new handler for each request, so the bll field is
        /// never shared between requests.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
