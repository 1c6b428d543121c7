/*
 * Tests the sales order handlers through Site: numbering, adding, listing with filters and paging,
 * per-user lists, detail lines, editing, auditing, unauditing, deleting and rights. Orders start
 * in state 0 and auditing moves them to 1; most checks show that edits, detail changes and deletes
 * reach only state-0 orders, while auditing and unauditing switch only orders in the other state.
 * Detail rows are read straight through the DAL. Order numbers come from NewName, so another
 * test's rows never match a filter.
 */
using System.Collections.Generic;
using System.Linq;
using MySqlConnector;
using Newtonsoft.Json.Linq;
using Sysanix.Model;
using Xunit;

public class OrderTests
{
    /// <summary>
    /// Flat name, value pairs for the order forms here; callers append the order number, depot,
    /// logistics and, when needed, the date.
    /// </summary>
    static readonly string[] Fields = { "customer_id", "1", "sales_income", "100.5", "attach_pay", "5", "discount", "0.9",
        "delivery_type", "快递", "description", "备注" };

    /// <summary>
    /// Adds a sales order through addorder and returns its number.
    /// </summary>
    public static string Add(string id, string depotId, string logisticsId, string date = "2026-03-01 10:00:00")
    {
        // create_date is posted, so each test sets the date that the list filters and sorts on.
        string[] form = Fields.Concat(new[] { "sales_orderid", id, "depot_id", depotId, "logistics_id", logisticsId, "create_date", date }).ToArray();
        Assert.True((bool)Site.Json(new AddOrder(), form)["success"]);
        return id;
    }

    static JObject List(params string[] form)
    {
        return Site.Json(new getSalesOrderList(), form);
    }

    static JToken Order(string id)
    {
        return List("orderNum", id)["root"].Single();
    }

    static List<order_detail> Details(string id)
    {
        Sysanix.DAL.OrderDetailDAL dal = new Sysanix.DAL.OrderDetailDAL();
        // Reads detail rows through the DAL by order_id and turns the first table of the DataSet
        // into order_detail objects.
        return dal.DataTableToList(dal.GetList("order_id=@id", new MySqlParameter("@id", id)).Tables[0]);
    }

    [Fact]
    public void NewOrderNumberIsTimeAndRandomDigits()
    {
        // Only the shape is checked: 18 digits starting with 20.
        Assert.Matches(@"^20\d{16}$", Site.Call(new getSalesOrderNum()));
    }

    [Fact]
    public void AddedOrderIsListedAsNewAndMissingFieldsAreRefused()
    {
        // Depot and logistics ids of 0 are posted without making such records.
        string id = Add(Site.NewName(), "0", "0");
        JToken order = Order(id);
        Assert.Equal(0, (int)order["state"]);
        // username is not posted; it is the signed-in user.
        Assert.Equal("admin", (string)order["username"]);
        Assert.Equal(100.5m, (decimal)order["sales_income"]);
        Assert.Equal("2026-03-01 10:00:00", (string)order["create_date"]);
        // An empty depot_id with most fields left out gives the 参数有误 message.
        JObject missing = Site.Json(new AddOrder(), "sales_orderid", Site.NewName(), "customer_id", "1", "depot_id", "");
        Assert.Equal("参数有误！", (string)missing["msg"]);
    }

    [Fact]
    public void ListFiltersByNumberAndDatesNewestFirstAndPages()
    {
        string n = Site.NewName();
        Add(n + "1", "0", "0", "2026-03-01 10:00:00");
        Add(n + "2", "0", "0", "2026-03-02 10:00:00");
        Add(n + "3", "0", "0", "2026-03-03 10:00:00");
        JObject all = List("orderNum", n);
        Assert.Equal(3, (int)all["totalProperty"]);
        Assert.Equal(new[] { n + "3", n + "2", n + "1" }, all["root"].Select(o => (string)o["sales_orderId"]));
        // bdate 2026-03-02 keeps the orders of the 2nd and 3rd, and edate 2026-03-02 keeps those
        // of the 1st and 2nd, so the 10:00 order on the 2nd falls within both bounds; results come
        // newest first.
        Assert.Equal(new[] { n + "3", n + "2" }, List("orderNum", n, "bdate", "2026-03-02")["root"].Select(o => (string)o["sales_orderId"]));
        Assert.Equal(new[] { n + "2", n + "1" }, List("orderNum", n, "edate", "2026-03-02")["root"].Select(o => (string)o["sales_orderId"]));
        // limit 1 with start 1 skips the newest and returns the second, while totalProperty still
        // counts all 3.
        JObject page = List("orderNum", n, "limit", "1", "start", "1");
        Assert.Equal(3, (int)page["totalProperty"]);
        Assert.Equal(n + "2", (string)page["root"].Single()["sales_orderId"]);
    }

    [Fact]
    public void MyListHoldsOnlyMyOrders()
    {
        string n = Site.NewName(), user = Site.NewUser("12");
        Add(n + "admin", "0", "0");
        string[] form = Fields.Concat(new[] { "sales_orderid", n + "mine", "depot_id", "0", "logistics_id", "0" }).ToArray();
        // Right 12 alone is enough for this user to add an order.
        Assert.True((bool)JObject.Parse(Site.CallAs(user, user, new AddOrder(), form))["success"]);
        JObject mine = JObject.Parse(Site.CallAs(user, user, new getMySalesOrderList(), "orderNum", n));
        // The admin's order shares the prefix n, so getting a single row shows the list keeps only
        // the caller's orders.
        Assert.Equal(n + "mine", (string)mine["root"].Single()["sales_orderId"]);
    }

    [Fact]
    public void DetailsAreAddedAndReplaced()
    {
        string id = Add(Site.NewName(), "0", "0");
        // Each comma-ended line is orderId$price$rate$quantity$productId; two lines add two
        // details.
        Assert.True((bool)Site.Json(new AddOrderDetail(), "liststr", id + "$10.5$0.9$2$9007," + id + "$3$1$1$9008,")["success"]);
        Assert.Equal(new[] { 9007, 9008 }, Details(id).Select(d => d.products_id).OrderBy(p => p));
        // The order comes from orderId, so the first field of the line is sent as x, and all
        // earlier lines are replaced: only 9009 with quantity 5 and price 4 is left.
        Assert.True((bool)Site.Json(new UpdateOrderDetail(), "orderId", id, "liststr", "x$4$1$5$9009,")["success"]);
        order_detail detail = Details(id).Single();
        Assert.Equal(9009, detail.products_id);
        Assert.Equal(5, detail.quantity);
        Assert.Equal(4m, detail.price);
    }

    [Fact]
    public void DetailsStayWhenALineIsBadOrTheOrderIsNotMineOrAudited()
    {
        string id = Add(Site.NewName(), "0", "0"), user = Site.NewUser("12");
        Site.Json(new AddOrderDetail(), "liststr", id + "$1$1$1$9007,");
        // five cannot be read as a quantity, so the whole update is refused.
        Assert.Equal("参数有误！", (string)Site.Json(new UpdateOrderDetail(), "orderId", id, "liststr", "x$4$1$five$9009,")["msg"]);
        // The user holds right 12 but the order belongs to admin, so updating and adding details
        // are both refused.
        Assert.False((bool)JObject.Parse(Site.CallAs(user, user, new UpdateOrderDetail(), "orderId", id, "liststr", "x$4$1$5$9009,"))["success"]);
        Assert.False((bool)JObject.Parse(Site.CallAs(user, user, new AddOrderDetail(), "liststr", id + "$4$1$5$9009,"))["success"]);
        Site.Call(new AuditingSalesOrder(), "orderIds", id);
        // Once audited, even admin cannot replace the details.
        Assert.False((bool)Site.Json(new UpdateOrderDetail(), "orderId", id, "liststr", "x$4$1$5$9009,")["success"]);
        // None of the refused calls touched the single 9007 line.
        Assert.Equal(9007, Details(id).Single().products_id);
    }

    [Fact]
    public void OnlyANewOrderCanBeEdited()
    {
        string id = Add(Site.NewName(), "0", "0");
        // The same fields with sales_income changed from 100.5 to 200.
        string[] form = Fields.Select(v => v == "100.5" ? "200" : v).Concat(new[] { "sales_orderid", id, "depot_id", "0", "logistics_id", "0" }).ToArray();
        Assert.True((bool)Site.Json(new UpadteSalesOrder(), form)["success"]);
        Assert.Equal(200m, (decimal)Order(id)["sales_income"]);
        Site.Call(new AuditingSalesOrder(), "orderIds", id);
        JObject audited = Site.Json(new UpadteSalesOrder(), form);
        // After auditing, the update reports the order as not existing, so edits reach only
        // state-0 orders.
        Assert.Equal("订单不存在！", (string)audited["msg"]);
    }

    [Fact]
    public void AuditingAndUnauditingChangeOnlyOrdersInTheOtherState()
    {
        string a = Add(Site.NewName(), "0", "0"), b = Add(Site.NewName(), "0", "0");
        // Both new orders are audited, and the message counts 2.
        Assert.Equal("审核了2个订单！", (string)Site.Json(new AuditingSalesOrder(), "orderIds", a + "," + b)["msg"]);
        Assert.Equal(1, (int)Order(a)["state"]);
        Assert.Equal("admin", (string)Order(a)["auditing_user"]);
        // Auditing an already audited order changes nothing and counts 0.
        Assert.Equal("审核了0个订单！", (string)Site.Json(new AuditingSalesOrder(), "orderIds", a)["msg"]);
        Assert.Equal("反审核了1个订单！", (string)Site.Json(new UnAuditingOrders(), "orderIds", a)["msg"]);
        Assert.Equal(0, (int)Order(a)["state"]);
        // Unauditing sets the state back to 0 and clears auditing_user to an empty string; b stays
        // audited.
        Assert.Equal("", (string)Order(a)["auditing_user"]);
        Assert.Equal(1, (int)Order(b)["state"]);
    }

    [Fact]
    public void OnlyNewOrdersAreDeletedWithTheirDetails()
    {
        string fresh = Add(Site.NewName(), "0", "0"), audited = Add(Site.NewName(), "0", "0");
        Site.Json(new AddOrderDetail(), "liststr", fresh + "$1$1$1$9001," + audited + "$1$1$1$9001,");
        Site.Call(new AuditingSalesOrder(), "orderIds", audited);
        // Only the fresh order is deleted and counted; the audited one is skipped.
        Assert.Equal("删除了1个订单！", (string)Site.Json(new DeleteSalesOrder(), "orderIds", fresh + "," + audited)["msg"]);
        Assert.Empty(List("orderNum", fresh)["root"]);
        // The fresh order's detail lines go with it, while the audited order keeps its line.
        Assert.Empty(Details(fresh));
        Assert.Equal(1, (int)Order(audited)["state"]);
        Assert.Single(Details(audited));
    }

    [Fact]
    public void ManagingOrdersNeedsItsRight()
    {
        string id = Add(Site.NewName(), "0", "0"), user = Site.NewUser("12");
        // Right 12 does not permit auditing or the full list; the handler writes the plain text
        // 没有权限 instead of JSON, and the order stays in state 0.
        Assert.Equal("没有权限", Site.CallAs(user, user, new AuditingSalesOrder(), "orderIds", id));
        Assert.Equal("没有权限", Site.CallAs(user, user, new getSalesOrderList()));
        Assert.Equal(0, (int)Order(id)["state"]);
    }
}
