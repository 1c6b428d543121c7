/*
 * Returns the product brand list from ProductsBrandBLL as JSON, wrapped in a Page object with root
 * set to the list and success set to true.
 */
using System.Collections.Generic;
using System.Web;
using Sysanix.Common;
using Sysanix.BLL;
using Sysanix.Model;
using Sysanix.BLL.products;
using Newtonsoft.Json;

public class GetAllBrand : IHttpHandler {
    ProductsBrandBLL bll = new ProductsBrandBLL();
    public void ProcessRequest(HttpContext context) {

        Page<products_brand> page = new Page<products_brand>();
        List<products_brand> list = bll.GetModelList("");
        page.root = list;
        page.success = true;


        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));
    }

    public bool IsReusable {
        get {
            // Returning false makes ASP.NET create a new handler for each request, so the bll
            // field is never shared between requests.
            return false;
        }
    }
}
