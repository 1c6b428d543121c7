/*
 * Edits a product type: reads parent id, type id, name and description from request fields, loads
 * the stored record, overwrites those fields and saves it. The reply is a JSON PageSuccess whose
 * success flag says whether the update ran.
 */
using Sysanix.BLL;
using Sysanix.Common;
using Sysanix.Model;
using Sysanix.BLL.products;
using System;
using System.Web;
using Newtonsoft.Json;

public class UpdateType : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    ProductsTypeBLL bll = new ProductsTypeBLL();

    /// <summary>
    /// 修改类型
    /// </summary>
    /// <param name="context"></param>
    public void ProcessRequest(HttpContext context)
    {
        string pid = context.Request["type.parent_id"];
        string tid = context.Request["type.type_id"];
        string tname = context.Request["type.type_name"];
        string desc = context.Request["type.description"];

        PageSuccess result = new PageSuccess();

        // A missing or empty type id, parent id or name gives the failure message; the permission
        // check runs only once all three are present.
        if (tid != null && !tid.Equals("") && pid != null && !pid.Equals("") && tname != null && !tname.Equals("") && bll.isHavePurview(context,9))
        {
            // A non-numeric id throws from int.Parse instead of reaching the failure branch.
            products_type ty = bll.GetModel(int.Parse(tid));
            ty.description = desc;
            ty.type_name = tname;
            ty.parent_id = int.Parse(pid);
            // Every edit resets state to 0.
            ty.state = 0;
            bll.Update(ty);
            result.success = true;
        }
        else
        {
            result.success = false;
            result.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(result));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
