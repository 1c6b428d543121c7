/*
 * Tests the product list filters, paging and deletion. Products are created through ProductsBLL
 * with their new integer id returned, then read back through the getAllProducts handler, which
 * matches on name, type and brand and pages by limit and start.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Sysanix.BLL.products;
using Xunit;

public class ProductTests
{
    /// <summary>
    /// Adds a product through ProductsBLL (no handler adds one) and returns its id.
    /// </summary>
    public static int Add(string name, int typeId, int brandId)
    {
        return new ProductsBLL().Add(new Sysanix.Model.products { product_name = name, type_id = typeId, brand_id = brandId,
            retail_price = 9.5, units = "个", description = "长说明" });
    }

    static JObject List(params string[] form)
    {
        return Site.Json(new getAllProducts(), form);
    }

    [Fact]
    public void ProductsAreFilteredByNameTypeAndBrandAndPaged()
    {
        string name = Site.NewName(), typeName = Site.NewName(), brandName = Site.NewName();
        string type = TypeTests.Add(typeName, "root"), brand = BrandTests.Add(brandName);
        // Three products share the name prefix: a has the type and the brand, b only the type with
        // brand 0, c only the brand with type 1, so each filter alone matches two and both
        // together match only a.
        Add(name + "a", int.Parse(type), int.Parse(brand));
        Add(name + "b", int.Parse(type), 0);
        Add(name + "c", 1, int.Parse(brand));

        // limit 2 with start 0 gives the first two of three and start 2 the last one, while
        // totalProperty counts all 3.
        JObject byName = List("pname", name, "limit", "2", "start", "0");
        Assert.Equal(3, (int)byName["totalProperty"]);
        Assert.Equal(2, byName["root"].Count());
        Assert.Single(List("pname", name, "limit", "2", "start", "2")["root"]);

        JToken both = List("pname", name, "typeId", type, "brandId", brand)["root"].Single();
        Assert.Equal(name + "a", (string)both["product_name"]);
        Assert.Equal(typeName, (string)both["type_name"]);
        Assert.Equal(brandName, (string)both["brand_name"]);
        // The description set on add comes back empty from the list.
        Assert.Equal("", (string)both["description"]);
        Assert.Equal(2, List("pname", name, "typeId", type)["root"].Count());
        Assert.Equal(2, List("pname", name, "brandId", brand)["root"].Count());
    }

    [Fact]
    public void ProductIsDeletedOnlyWhileNoOrderHoldsIt()
    {
        string name = Site.NewName();
        int free = Add(name + "free", 1, 0), held = Add(name + "held", 1, 0);
        string order = OrderTests.Add(Site.NewName(), "0", "0");
        // An order detail line puts the held product into an order.
        Site.Json(new AddOrderDetail(), "liststr", order + "$10$1$2$" + held + ",");
        Assert.True((bool)Site.Json(new DelProducts(), "id", free.ToString())["success"]);
        // Deleting the held product fails, so only it is left under the name prefix.
        Assert.False((bool)Site.Json(new DelProducts(), "id", held.ToString())["success"]);
        Assert.Equal(new[] { name + "held" }, List("pname", name)["root"].Select(p => (string)p["product_name"]));
    }
}
