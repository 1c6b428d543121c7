/*
 * Answers each request with the value from MyRandom.GetSalesOrderID, written as a plain-text
 * response body.
 */
using System.Web;
using Sysanix.Common;
public class getSalesOrderNum:System.Web.IHttpHandler
{


    public void ProcessRequest(System.Web.HttpContext context)
    {
        string ordernum = MyRandom.GetSalesOrderID();
        // Callers get the bare ID, with no markup around it.
        context.Response.ContentType = "text/plain";
        context.Response.Write(ordernum);
    }
    
    public bool IsReusable
    {
        // 如果无法为其他请求重用托管处理程序，则返回 false。
        // 如果按请求保留某些状态信息，则通常这将为 false。
        get { return false; }
    }

}
