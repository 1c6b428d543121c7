/*
 * Exercises the area handlers through Site, which runs each handler on a signed-in admin session
 * and returns its text. Add creates an area and then finds its id by listing the parent's
 * children, so each test builds its own uniquely named areas and does not depend on rows from
 * other tests.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class AreaTests
{
    /// <summary>
    /// Lists the children of id as a JSON array; "root" gives the top level, and each node carries
    /// text, id, leaf and nested children.
    /// </summary>
    static JArray Tree(string id)
    {
        return JArray.Parse(Site.Call(new getAllAreaById(), "id", id));
    }

    /// <summary>
    /// Adds an area under parentId ("root" for the top) and returns its id.
    /// </summary>
    static string Add(string name, string parentId)
    {
        Assert.True((bool)Site.Json(new addArea(), "area.text", name, "parentId", parentId)["success"]);
        // Single fails if the name appears twice, which the random part of NewName avoids.
        return (string)Tree(parentId).Single(a => (string)a["text"] == name)["id"];
    }

    [Fact]
    public void AreasFormANestedTree()
    {
        string province = Site.NewName(), city = Site.NewName(), town = Site.NewName();
        string provinceId = Add(province, "root");
        // The city goes under the province and the town under the city, giving three levels.
        Add(town, Add(city, provinceId));
        JToken node = Tree("root").Single(a => (string)a["text"] == province);
        // A node with sub-areas reports leaf false; the town, having none, reports true.
        Assert.False((bool)node["leaf"]);
        JToken cityNode = node["children"].Single();
        Assert.Equal(city, (string)cityNode["text"]);
        Assert.Equal(town, (string)cityNode["children"].Single()["text"]);
        Assert.True((bool)cityNode["children"][0]["leaf"]);
    }

    [Fact]
    public void UpdateRenamesTheArea()
    {
        string id = Add(Site.NewName(), "root"), name = Site.NewName();
        Assert.True((bool)Site.Json(new updateArea(), "area.text", name, "area.id", id)["success"]);
        Assert.Contains(Tree("root"), a => (string)a["id"] == id && (string)a["text"] == name);
    }

    [Fact]
    public void OnlyAnAreaWithoutSubAreasIsDeleted()
    {
        string parent = Add(Site.NewName(), "root");
        string leaf = Add(Site.NewName(), parent);
        // The parent still has a child, so deleting it fails and it stays listed; the childless
        // leaf is then deleted.
        Assert.False((bool)Site.Json(new delArea(), "areaId", parent, "parentId", "root")["success"]);
        Assert.Contains(Tree("root"), a => (string)a["id"] == parent);
        Assert.True((bool)Site.Json(new delArea(), "areaId", leaf, "parentId", parent)["success"]);
        Assert.Empty(Tree(parent));
    }
}
