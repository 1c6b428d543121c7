/// <summary>
/// Replaces every detail line of a sales order with lines parsed from the "liststr" request value
/// and writes a JSON success flag and message back. Work proceeds only when the list is non-empty,
/// the purview check with 12 passes and the order is editable by the logged-in user. All items are
/// parsed before any existing detail is deleted, so a malformed item leaves the order unchanged.
/// </summary>
public class UpdateOrderDetail : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState {
    public void ProcessRequest(System.Web.HttpContext context) {
        string listStr = context.Request["liststr"];
        string orderId = context.Request["orderId"];
        Sysanix.Common.PageSuccess result = new Sysanix.Common.PageSuccess();
        if (listStr != null && !"".Equals(listStr) && bll.isHavePurview(context, 12) && new Sysanix.BLL.SalesOrderBLL().IsEditable(orderId, Sysanix.BLL.BaseLogin.getUserName(context))) {
            string[] items = listStr.Split(',');
            System.Collections.Generic.List<Sysanix.Model.order_detail> details = new System.Collections.Generic.List<Sysanix.Model.order_detail>();
            try {
                foreach (string item in items) {
                    if ("".Equals(item)) {
                        continue;
                    }
                    string[] fields = item.Split('$');
                    Sysanix.Model.order_detail detail = new Sysanix.Model.order_detail();
                    detail.order_id = orderId;
                    // For the item "x$9.5$0.8$2$17" this gives price 9.5, discount 0.8, quantity 2
                    // and product 17; the first field is never read.
                    detail.price = decimal.Parse(fields[1]);
                    detail.discount_rate = decimal.Parse(fields[2]);
                    detail.quantity = int.Parse(fields[3]);
                    detail.products_id = int.Parse(fields[4]);
                    details.Add(detail);
                }
            } catch {
                // An item with fewer than five fields or non-numeric text discards the whole list.
                details = null;
                result.success = false;
                result.msg = "参数有误！";
            }
            // When deletion returns false, nothing is added.
            if (details != null && bll.DeleteByOrderId(orderId)) {
                foreach (Sysanix.Model.order_detail detail in details) {
                    bll.Add(detail);
                }
                result.success = true;
                result.msg = "添加成功！";
            }
        } else {
            result.success = false;
            result.msg = "参数有误！";
        }
        context.Response.ContentType = "application/x-json";
        context.Response.Charset = "utf-8";
        context.Response.Write(Newtonsoft.Json.JavaScriptConvert.SerializeObject(result));
    }
    public bool IsReusable {
        get {
            return false;
        }
    }
    private Sysanix.BLL.OrderDetailBLL bll = new Sysanix.BLL.OrderDetailBLL();
}
