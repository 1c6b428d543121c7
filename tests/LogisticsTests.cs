/*
 * Tests the logistics company handlers for add, list, update and delete. Add returns the id read
 * from getAlllogistics by the unique name, and the delete test ties an order to one company to
 * show a company in use is kept.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class LogisticsTests
{
    /// <summary>
    /// Adds a logistics company and returns its id.
    /// </summary>
    public static string Add(string name)
    {
        Assert.True((bool)Site.Json(new Sysanix.Web.Addlogistics(), "l.logistics_name", name, "l.description", "说明")["success"]);
        // The id comes back as a JSON string, found through the unique name.
        return (string)Site.Json(new getAlllogistics())["root"].Single(l => (string)l["logistics_name"] == name)["id"];
    }

    [Fact]
    public void AddedCompanyIsListed()
    {
        string name = "物流" + Site.NewName();
        Add(name);
        Assert.Contains(Site.Json(new getAlllogistics())["root"], l => (string)l["logistics_name"] == name && (string)l["description"] == "说明");
    }

    [Fact]
    public void UpdateRenamesTheCompany()
    {
        string id = Add(Site.NewName()), name = Site.NewName();
        Assert.True((bool)Site.Json(new Updatelogistics(), "l.id", id, "l.logistics_name", name, "l.description", "新说明")["success"]);
        Assert.Contains(Site.Json(new getAlllogistics())["root"], l => (string)l["id"] == id && (string)l["logistics_name"] == name);
    }

    [Fact]
    public void CompanyIsDeletedOnlyWhileNoOrderUsesIt()
    {
        string free = Add(Site.NewName()), used = Add(Site.NewName());
        // An order with its own new depot holds the used company.
        OrderTests.Add(Site.NewName(), DepotTests.Add(Site.NewName()), used);
        Assert.True((bool)Site.Json(new Dellogistics(), "id", free)["success"]);
        // Deleting the used company fails and it stays listed, while the free one is gone.
        Assert.False((bool)Site.Json(new Dellogistics(), "id", used)["success"]);
        JToken root = Site.Json(new getAlllogistics())["root"];
        Assert.DoesNotContain(root, l => (string)l["id"] == free);
        Assert.Contains(root, l => (string)l["id"] == used);
    }
}
