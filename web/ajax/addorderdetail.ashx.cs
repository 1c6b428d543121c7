/*
 * Accepts a batch of order lines in the request parameter liststr, with entries separated by
 * commas and fields by '$', and adds each one as an order detail through the bll field. The whole
 * batch is checked first, then inserted in order, and a JSON success flag and message are written
 * back.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Sysanix.BLL;
using Sysanix.Common;
using Sysanix.Model;
using Newtonsoft.Json;


public class AddOrderDetail : IHttpHandler, IRequiresSessionState {
    public void ProcessRequest(HttpContext context) {
        string liststr = context.Request["liststr"];
        PageSuccess pageSuccess = new PageSuccess();

        SalesOrderBLL orders = new SalesOrderBLL();
        // Before any insert, the caller needs purview 12 and every non-empty entry must name an
        // order the logged-in user may edit; empty entries, as from a trailing comma, pass here
        // and are skipped below.
        if (liststr != null && !"".Equals(liststr) && bll.isHavePurview(context, 12)
            && Array.TrueForAll(liststr.Split(','), s => "".Equals(s) || orders.IsEditable(s.Split('$')[0], BaseLogin.getUserName(context))))
        {
            string[] list = liststr.Split(',');
            foreach(string str in list)
            {
                if (!"".Equals(str))
                {
                    // Fields by position, e.g. "A1$9.5$0.9$2$7": order A1, price 9.5, discount
                    // 0.9, quantity 2, product 7.
                    string[] ss = str.Split('$');
                    order_detail order_detail = new order_detail();
                    order_detail.order_id = ss[0];
                    order_detail.price = decimal.Parse(ss[1]);
                    order_detail.discount_rate = decimal.Parse(ss[2]);
                    order_detail.quantity = int.Parse(ss[3]);
                    order_detail.products_id = int.Parse(ss[4]);
                    bll.Add(order_detail);
                }
            }
            pageSuccess.success = true;
            pageSuccess.msg = "添加成功！";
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

    public bool IsReusable {
        get {
            return false;
        }
    }
    private OrderDetailBLL bll = new OrderDetailBLL();
}
