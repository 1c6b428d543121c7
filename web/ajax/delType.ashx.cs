/*
 * Deletes a product type by the integer "id" request value and writes back a JSON object with a
 * success flag and a message. The delete runs only after a purview check; any failed condition
 * yields a parameter-error message.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL.products;
using Sysanix.Common;
using Newtonsoft.Json;
using Sysanix.BLL;

public class DelType : IHttpHandler,IRequiresSessionState {

    private ProductsTypeBLL bll = new ProductsTypeBLL();

    public void ProcessRequest(HttpContext context) {

        string id = context.Request["id"];
        PageSuccess pageSuccess = new PageSuccess();
        int typeId;
        // The checks short-circuit, so a null or empty id skips the purview check; an id such as
        // "abc" fails parsing.
        if (id != null && !"".Equals(id) && bll.isHavePurview(context, 9) && int.TryParse(id, out typeId))
        {
            pageSuccess.success = bll.Delete(typeId);
            pageSuccess.msg = pageSuccess.success ? "删除成功！" : "删除失败！";
        }
        else
        {
            pageSuccess.success = false;
            pageSuccess.msg = "参数有误！";
        }

        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(pageSuccess));
    }

    /// <summary>
    /// False means ASP.NET does not reuse this handler instance across requests.
    /// </summary>
    public bool IsReusable {
        get {
            return false;
        }
    }

}
