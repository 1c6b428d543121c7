/*
 * Handles a request to un-audit sales orders: it checks the caller's permission, splits the
 * comma-separated orderIds parameter, and passes the ids and current user name to the business
 * layer, whose string result is written back as the response.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;

public class UnAuditingOrders : IHttpHandler, IRequiresSessionState
{
    private SalesOrderBLL bll = new SalesOrderBLL();
    public void ProcessRequest(HttpContext context)
    {

        // Un-auditing is gated on the DeleteSalesOrder permission.
        if (bll.isHavePurview(context, Sysanix.Model.BaseModel.Action.DeleteSalesOrder))
        {
            string userName = BaseLogin.getUserName(context);
            string orderID = context.Request["orderIds"];

            // For example, "12,15" gives ["12","15"], and "12,,15" keeps an empty middle entry.
            string[] strArr = orderID.Split(',');
            string row = bll.UnAuditingOrders(userName, strArr);
         
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write(row);
            return;
        }
        else
        {
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
          

            // The denial is sent as plain text even though the content type was set to JSON.
            context.Response.Write("没有权限");
        }

    }

    public bool IsReusable
    {
        get
        {
            // Because this returns false, instances are not reused, so the bll field is not shared
            // between requests.
            return false;
        }
    }
}
