/*
 * Updates a product brand's name, description and state from request fields and answers with a
 * JSON PageSuccess object. ProcessRequest checks the input and a purview, loads the brand through
 * bll, edits it, saves it, then serializes the result.
 */
using System;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.Security;
public class UpdateBrand : global::System.Web.IHttpHandler, global::System.Web.SessionState.IRequiresSessionState {
    public void ProcessRequest(global::System.Web.HttpContext context) {
        string brand_id = context.Request["brand.brand_id"];
        string brand_name = context.Request["brand.brand_name"];
        string description = context.Request["brand.description"];
        string state = context.Request["brand.state"];
        Sysanix.Common.PageSuccess success = new Sysanix.Common.PageSuccess();
        // Both id and name must be non-empty and isHavePurview with 8 must return true; otherwise
        // the error message is sent.
        if ((brand_id != null) && (!"".Equals(brand_id)) && (brand_name != null) && (!"".Equals(brand_name)) && bll.isHavePurview(context,8)) {
            Sysanix.Model.products_brand model = bll.GetModel(int.Parse(brand_id));
            // When no brand matches the id, success and msg are not set here.
            if (model != null) {
                model.brand_name = brand_name;
                model.description = description;
                // State is not checked above, so it must be an integer string for int.Parse.
                model.state = int.Parse(state);
                bll.Update(model);
                success.success = true;
                success.msg = "修改成功！";
            }
        } else {
            success.success = false;
            success.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(success));	
    }
    public bool IsReusable {
        // A new instance is made per request, so the bll field is never shared between requests.
        get { return false;}
    }
    Sysanix.BLL.products.ProductsBrandBLL bll = new Sysanix.BLL.products.ProductsBrandBLL();
}
