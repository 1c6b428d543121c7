/*
 * Serves a JSON page of sales orders. It checks a permission, reads the order number, date range
 * and paging values from the request, asks SalesOrderBLL for that page and writes the page as
 * serialized JSON.
 */
using System.Web;
using Newtonsoft.Json;
using Sysanix.BLL;
using Sysanix.Common;
using Sysanix.Model;

public class getSalesOrderList : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    private SalesOrderBLL bll = new SalesOrderBLL();

    public void ProcessRequest(HttpContext context)
    {
        // The access right of sales order management, the page this list serves.
        if (!bll.isHavePurview(context, Sysanix.Model.BaseModel.Action.DeleteSalesOrder))
        {
            context.Response.Write("没有权限");
            return;
        }
        string orderNum = context.Request["orderNum"];
        string bdate = context.Request["bdate"];
        string edate = context.Request["edate"];

        string limit = context.Request["limit"];
        string start = context.Request["start"];
        // Absent or non-numeric values keep these defaults, so limit=abc still yields 20 rows and
        // start 0.
        int pageSize = 20;
        int curPage = 0;
        if (limit != null && PageValidate.IsNumber(limit))
            pageSize = int.Parse(limit);
        if (start != null && PageValidate.IsNumber(start))
            curPage = int.Parse(start);
        //分页数据
        Page<sales_order> list = bll.GetListByPage(curPage, pageSize, orderNum, bdate, edate, null);

        // The flag is set on the page object so that it appears in the serialized JSON.
        list.success = true;
        context.Response.ContentType = "text/json";
        context.Response.Write(JavaScriptConvert.SerializeObject(list));
    }
    public bool IsReusable
    {
        // Returning false stops the same instance from being reused for other requests, so its bll
        // field is not shared between them.
        get { return false; }
    }
}
