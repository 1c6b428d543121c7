/*
 * Audits sales orders over AJAX: once the session user passes the purview check, it splits the
 * comma-separated orderIds parameter, passes them with the user name to AuditingOrders and writes
 * back the returned string.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;

public class AuditingSalesOrder : IHttpHandler, IRequiresSessionState
{
    public void ProcessRequest(HttpContext context)
    {
        if(bll.isHavePurview(context, Sysanix.Model.BaseModel.Action.DeleteSalesOrder))
        {
            string auditingUserName = BaseLogin.getUserName(context);
            string orderIds = context.Request["orderIds"];

            // Empty entries are kept, so "3,,5" gives three ids, one of them empty.
            string[] idArr = orderIds.Split(new char[]{','});
            string rData = bll.AuditingOrders(auditingUserName,idArr);
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write(rData);
        }
        else
        {
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write("没有权限");
        }
    }

    public bool IsReusable {
        get {
            return false;
        }
    }

    /// <summary>
    /// Each handler instance owns its business-logic object, and IsReusable returning false stops
    /// instances being shared between requests.
    /// </summary>
    Sysanix.BLL.SalesOrderBLL bll = new Sysanix.BLL.SalesOrderBLL();
}
