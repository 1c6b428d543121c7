/*
 * Tests the depot handlers for add, list, update and delete, plus the refusals. Add returns the id
 * read back from getAllDepot by name; the delete test ties an order to one depot, with a fresh
 * logistics company, to show a depot in use is kept, and the rights test signs in a user from
 * Site.NewUser.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class DepotTests
{
    /// <summary>
    /// Adds a depot and returns its id.
    /// </summary>
    public static string Add(string name)
    {
        Assert.True((bool)Site.Json(new AddDepot(), "depot.depot_name", name)["success"]);
        return (string)Site.Json(new getAllDepot())["root"].Single(d => (string)d["depot_name"] == name)["depot_id"];
    }

    [Fact]
    public void AddedDepotIsListed()
    {
        string name = "仓库" + Site.NewName();
        Add(name);
        Assert.Contains(Site.Json(new getAllDepot())["root"], d => (string)d["depot_name"] == name && (int)d["state"] == 0);
    }

    [Fact]
    public void UpdateRenamesTheDepot()
    {
        string id = Add(Site.NewName()), name = Site.NewName();
        Assert.True((bool)Site.Json(new UpdateDepot(), "depot.depot_id", id, "depot.depot_name", name, "depot.state", "1")["success"]);
        Assert.Contains(Site.Json(new getAllDepot())["root"], d => (string)d["depot_id"] == id && (string)d["depot_name"] == name && (int)d["state"] == 1);
    }

    [Fact]
    public void DepotIsDeletedOnlyWhileNoOrderUsesIt()
    {
        string free = Add(Site.NewName()), used = Add(Site.NewName());
        // OrderTests.Add takes a depot and a logistics id; the company is made only to fill that
        // slot.
        OrderTests.Add(Site.NewName(), used, LogisticsTests.Add(Site.NewName()));
        Assert.True((bool)Site.Json(new DelDepot(), "depotId", free)["success"]);
        Assert.False((bool)Site.Json(new DelDepot(), "depotId", used)["success"]);
        JToken root = Site.Json(new getAllDepot())["root"];
        Assert.DoesNotContain(root, d => (string)d["depot_id"] == free);
        Assert.Contains(root, d => (string)d["depot_id"] == used);
    }

    [Fact]
    public void WithoutTheRightOrANameNothingIsAdded()
    {
        // This user's role holds only rights 1 and 5, and the add is expected to fail for it.
        string user = Site.NewUser("1,5"), name = Site.NewName();
        Assert.False((bool)JObject.Parse(Site.CallAs(user, user, new AddDepot(), "depot.depot_name", name))["success"]);
        // An empty name is refused even with admin rights.
        Assert.False((bool)Site.Json(new AddDepot(), "depot.depot_name", "")["success"]);
        // Checks that the refused call by the limited user left no depot with that name.
        Assert.DoesNotContain(Site.Json(new getAllDepot())["root"], d => (string)d["depot_name"] == name);
    }
}
