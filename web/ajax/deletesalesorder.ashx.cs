/*
 * Deletes the sales orders listed in the comma-separated orderIds request value after a
 * DeleteSalesOrder permission check, returning the business layer's JSON.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;

public class DeleteSalesOrder : IHttpHandler, IRequiresSessionState
{

    private SalesOrderBLL bll = new SalesOrderBLL();

    public void ProcessRequest(HttpContext context)
    {
        if (bll.isHavePurview(context, Sysanix.Model.BaseModel.Action.DeleteSalesOrder))
        {
            string userName = BaseLogin.getUserName(context);
            string str = context.Request["orderIds"];
            // Empty entries are kept, so "1,,2" yields three ids, one empty.
            string[] orderIds = str.Split(',');
            string json = bll.DeleteOrders(userName, orderIds);
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write(json);
        }
        else
        {
            context.Response.ContentType = "application/x-json";
            context.Response.Charset = "utf-8";
            context.Response.Write("没有权限");
        }
    }

    public bool IsReusable
    {
        get
        {
            // False makes ASP.NET build a new handler, and its bll field, per request.
            return false;
        }
    }
}
