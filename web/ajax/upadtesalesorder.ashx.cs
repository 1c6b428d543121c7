/*
 * Edits an existing sales order from an AJAX request and answers with a JSON result object. The
 * handler checks that the required fields are present and that the caller has purview 12. It then
 * loads the order by its number and overwrites it only if its state is 0 and its trimmed owner
 * name matches the logged-in user. Every path sets success and msg on one PageSuccess object,
 * which is serialized as the response.
 */
using Sysanix.BLL;
using Sysanix.Common;
using System;
using System.Web.SessionState;
using System.Web;
using Sysanix.Model;

/// <summary>
/// Asks ASP.NET for session state, so the context passed to BaseLogin.getUserName and isHavePurview
/// carries the session.
/// </summary>
public class UpadteSalesOrder : IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    private SalesOrderBLL bll = new SalesOrderBLL();
    private PageSuccess page = new PageSuccess();
    public void ProcessRequest(HttpContext context)
    {
        string sales_orderid = context.Request["sales_orderid"];
        string create_date = context.Request["create_date"];
        // Not taken from the request, so every saved order gets sales type 0.
        int sales_type = 0;
        string customer_id = context.Request["customer_id"];
        string depot_id = context.Request["depot_id"];
        string delivery_type = context.Request["delivery_type"];
        string delivery_place = context.Request["delivery_place"];
        string logistics_id = context.Request["logistics_id"];
        string logistics_num = context.Request["logistics_num"];
        string sales_income = context.Request["sales_income"];
        string attach_pay = context.Request["attach_pay"];
        string discount = context.Request["discount"];
        string username = BaseLogin.getUserName(context);
        string description = context.Request["description"];
        // Null and empty fail alike. create_date, delivery fields, logistics_num and description
        // are optional and are stored as received, null if absent. Short-circuiting means the
        // purview check runs only once every required field is present.
        if (sales_orderid != null && !"".Equals(sales_orderid) && customer_id != null && !"".Equals(customer_id) && depot_id != null && !"".Equals(depot_id) && logistics_id != null && !"".Equals(logistics_id) && sales_income != null && !"".Equals(sales_income) && attach_pay != null && !"".Equals(attach_pay) && discount != null && !"".Equals(discount) && bll.isHavePurview(context, 12))
        {
            try
            {
                sales_order sales_order = this.bll.getByOrderNum(sales_orderid);
                // A wrong state or another owner gets the same reply as a missing order.
                if (sales_order != null && sales_order.state == 0 && sales_order.username.Trim().Equals(username))
                {
                    // A value such as discount "abc" throws FormatException before Update runs, so
                    // nothing is saved.
                    sales_order.attach_pay = decimal.Parse(attach_pay);
                    // Clears the auditing user and keeps state 0 on every edit.
                    sales_order.auditing_user = "";
                    sales_order.create_date = create_date;
                    sales_order.customer_id = int.Parse(customer_id);
                    sales_order.delivery_place = delivery_place;
                    sales_order.delivery_type = delivery_type;
                    sales_order.depot_id = int.Parse(depot_id);
                    sales_order.description = description;
                    sales_order.discount = decimal.Parse(discount);
                    sales_order.logistics_id = int.Parse(logistics_id);
                    sales_order.logistics_num = logistics_num;
                    sales_order.sales_income = decimal.Parse(sales_income);
                    sales_order.sales_orderId = sales_orderid;
                    sales_order.sales_type = sales_type;
                    sales_order.state = 0;
                    sales_order.username = username;
                    bll.Update(sales_order);
                    page.success = true;
                    page.msg = "修改成功！";
                }
                else
                {
                    page.success = false;
                    page.msg = "订单不存在！";
                }
            }
            catch
            {
                // Parse, lookup and Update failures all return the same message as failed
                // validation.
                page.success = false;
                page.msg = "参数有误！或没有权限";
            }
        }
        else
        {
            page.success = false;
            page.msg = "参数有误！或没有权限";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(page));
    }

    /// <summary>
    /// False, so each request gets a fresh handler and the page fields never carry over between
    /// requests.
    /// </summary>
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
