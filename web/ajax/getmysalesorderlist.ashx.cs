/*
 * Returns one page of sales orders as JSON. The order number, date range and paging values come
 * from the request, the user name comes from the login, and all of them go to GetListByPage.
 */
using System.Web;
using Sysanix.Common;
using Newtonsoft.Json;
using Sysanix.BLL;
using Sysanix.Model;
using System.Web.SessionState;

public class getMySalesOrderList : IHttpHandler,IRequiresSessionState
{
    SalesOrderBLL bll = new SalesOrderBLL();
    public void ProcessRequest(HttpContext context)
    {
        string code = context.Request["orderNum"];
        string bdate = context.Request["bdate"];
        string edate = context.Request["edate"];
        string limitstr = context.Request["limit"];
        string startstr = context.Request["start"];
        // Missing or non-numeric paging values keep these defaults, so limit=abc still passes 20
        // as the limit.
        int limit = 20;
        int start = 0;
        if (limitstr != null && PageValidate.IsNumber(limitstr))
        {
            limit = int.Parse(limitstr);
        }
        if (startstr != null && PageValidate.IsNumber(startstr))
        {
            start = int.Parse(startstr);
        }
        string uname= BaseLogin.getUserName(context);
        // With no logged-in user, the string "false" is passed as the user name instead of null.
        if (uname == null) uname = "false";
        Page<sales_order> obj = bll.GetListByPage(start, limit, code, bdate, edate,uname);
        obj.success = true;
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(obj));
    }

    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
