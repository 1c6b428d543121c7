/*
 * Checks the brand handlers for add, list, update and delete, each through Site with admin rights.
 * Add returns the brand id as a string, found in the GetAllBrand root list by its unique name; the
 * delete test ties a product to one brand to show that a brand in use is kept.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class BrandTests
{
    /// <summary>
    /// Adds a brand and returns its id.
    /// </summary>
    public static string Add(string name)
    {
        Assert.True((bool)Site.Json(new Sysanix.Web.ajax.product_brand.AddBrand(), "brand.brand_name", name, "brand.description", "说明")["success"]);
        // The id is read as a JSON string; the delete test parses it back to int for
        // ProductTests.Add.
        return (string)Site.Json(new GetAllBrand())["root"].Single(b => (string)b["brand_name"] == name)["brand_id"];
    }

    [Fact]
    public void AddedBrandIsListed()
    {
        string name = "品牌" + Site.NewName();
        Add(name);
        Assert.Contains(Site.Json(new GetAllBrand())["root"], b => (string)b["brand_name"] == name && (string)b["description"] == "说明");
    }

    [Fact]
    public void UpdateChangesTheBrand()
    {
        string id = Add(Site.NewName()), name = Site.NewName();
        Assert.True((bool)Site.Json(new UpdateBrand(), "brand.brand_id", id, "brand.brand_name", name, "brand.description", "新", "brand.state", "1")["success"]);
        Assert.Contains(Site.Json(new GetAllBrand())["root"], b => (string)b["brand_id"] == id && (string)b["brand_name"] == name && (int)b["state"] == 1);
    }

    [Fact]
    public void BrandIsDeletedOnlyWhileNoProductHasIt()
    {
        string free = Add(Site.NewName()), used = Add(Site.NewName());
        // Only the brand link matters here; the type id is fixed at 1.
        ProductTests.Add(Site.NewName(), 1, int.Parse(used));
        Assert.True((bool)Site.Json(new Delbrand(), "id", free)["success"]);
        Assert.False((bool)Site.Json(new Delbrand(), "id", used)["success"]);
        JToken root = Site.Json(new GetAllBrand())["root"];
        Assert.DoesNotContain(root, b => (string)b["brand_id"] == free);
        Assert.Contains(root, b => (string)b["brand_id"] == used);
    }
}
