/*
 * Creates a sales order from an HTTP request: it reads the order fields from the request, checks
 * that the required ones are present and that the current user passes the purview check, builds a
 * sales_order model, and hands it to the sales order business layer. Every path ends by writing
 * the shared PageSuccess object back to the client as JSON, with a success flag and a message.
 */
using System;
using System.Web;
using System.Web.SessionState;
using Sysanix.BLL;
using Newtonsoft.Json;
using Sysanix.Common;

/// <summary>
/// 销售订单添加
/// </summary>
public class AddOrder : IHttpHandler, IRequiresSessionState
{
    /// <summary>
    /// Both fields live on the handler instance, and IsReusable returns false, so each request gets
    /// a fresh page result.
    /// </summary>
    SalesOrderBLL bll = new SalesOrderBLL();
    PageSuccess page = new PageSuccess();
    public void ProcessRequest(HttpContext context)
    {
        //获取前台传入的值
        String sales_orderid = context.Request["sales_orderid"];//销售订单编号
        String create_date = context.Request["create_date"];//制单时间
        // The sales type is fixed at 0 and is never read from the request.
        int sales_type = 0;
        String customer_id = context.Request["customer_id"];//客户编号
        String depot_id = context.Request["depot_id"];//仓库编号
        String delivery_type = context.Request["delivery_type"];//配送方式
        String delivery_place = context.Request["delivery_place"];//收货地点
        String logistics_id = context.Request["logistics_id"];
        String logistics_num = context.Request["logistics_num"];//物流编号
        String sales_income = context.Request["sales_income"];//货款金额
        String attach_pay = context.Request["attach_pay"];//附加费用
        String discount = context.Request["discount"];//折扣
        String description = context.Request["description"];//备注
        String username = BaseLogin.getUserName(context);//操作员

        //判断必要属性不为空且操作人员有添加的权限
        if (sales_orderid != null && !"".Equals(sales_orderid) &&
            customer_id != null && !"".Equals(customer_id) &&
            depot_id != null && !"".Equals(depot_id) &&
            logistics_id != null && !"".Equals(logistics_id) &&
            sales_income != null && !"".Equals(sales_income) &&
            attach_pay != null && !"".Equals(attach_pay) &&
            discount != null && !"".Equals(discount) &&
            bll.isHavePurview(context, 12))
        {
            // A failed parse, such as customer_id "abc", or an exception from Add lands in the
            // catch, so the client gets the same message as for missing fields.
            try
            {
                Sysanix.Model.sales_order newmodel = new Sysanix.Model.sales_order();
                newmodel.sales_orderId = sales_orderid;
                newmodel.sales_type = sales_type;
                newmodel.create_date = create_date;
                newmodel.username = username;
                newmodel.customer_id = int.Parse(customer_id);
                newmodel.delivery_place = delivery_place;
                newmodel.depot_id = int.Parse(depot_id);
                newmodel.discount = decimal.Parse(discount);
                newmodel.description = description;
                newmodel.logistics_id = int.Parse(logistics_id);
                newmodel.logistics_num = logistics_num;
                newmodel.sales_income = decimal.Parse(sales_income);
                newmodel.delivery_type = delivery_type;
                newmodel.attach_pay = decimal.Parse(attach_pay);
                // New orders are stored with an empty auditing user and state 0.
                newmodel.auditing_user = "";
                newmodel.state = 0;

                bll.Add(newmodel);
                // Success is set only after Add returns, so an Add that throws leaves it false.
                page.success = true;//返回前台成功判断
                page.msg = "添加成功！";//返回前台提示信息
            }
            catch
            {
                page.success = false;
                page.msg = "参数有误！";
            }
        }
        else
        {
            // This branch is also reached when the purview check fails, and the message does not
            // tell that case apart from bad input.
            page.success = false;
            page.msg = "参数有误！";
        }

        // The JSON is written on every path, including both failure branches.
        context.Response.ContentType = "application/x-json";//防止乱码
        context.Response.Charset = "utf-8";
        context.Response.Write(JavaScriptConvert.SerializeObject(page));//传入前台json信息
    }
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }
}
