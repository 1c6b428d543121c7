/*
 * Tests the product-type handlers by adding types with fresh names, reading the type tree back and
 * checking nesting, moving and the rules for deleting. Add posts an AddType request, then finds
 * the new id by looking for the name among the parent's children in the GetAllType tree. Each node
 * in that tree carries "text", "id" and "children".
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class TypeTests
{
    static JArray Tree(string id)
    {
        // Tree parses the raw response for one parent id as a JSON array of that parent's child
        // nodes.
        return JArray.Parse(Site.Call(new GetAllType(), "id", id));
    }

    /// <summary>
    /// Adds a product type under parentId ("root" for the top) and returns its id.
    /// </summary>
    public static string Add(string name, string parentId)
    {
        Assert.True((bool)Site.Json(new AddType(), "parent_id", parentId, "type.type_name", name, "type.description", "说明")["success"]);
        // Single throws unless exactly one child has this name, so callers pass unique names from
        // Site.NewName.
        return (string)Tree(parentId).Single(t => (string)t["text"] == name)["id"];
    }

    [Fact]
    public void TypesFormANestedTree()
    {
        string top = Site.NewName(), middle = Site.NewName(), bottom = Site.NewName();
        Add(bottom, Add(middle, Add(top, "root")));
        // The root listing nests descendants: top has exactly one child (middle), which has
        // exactly one child (bottom).
        JToken node = Tree("root").Single(t => (string)t["text"] == top)["children"].Single();
        Assert.Equal(middle, (string)node["text"]);
        Assert.Equal(bottom, (string)node["children"].Single()["text"]);
    }

    [Fact]
    public void UpdateRenamesAndMovesTheType()
    {
        string parent = Add(Site.NewName(), "root"), id = Add(Site.NewName(), "root"), name = Site.NewName();
        Assert.True((bool)Site.Json(new UpdateType(), "type.type_id", id, "type.parent_id", parent, "type.type_name", name)["success"]);
        Assert.Equal(id, (string)Tree(parent).Single(t => (string)t["text"] == name)["id"]);
        // The id is gone from the root level, so the update moved the type as well as renaming it.
        Assert.DoesNotContain(Tree("root"), t => (string)t["id"] == id);
    }

    [Fact]
    public void TypeIsDeletedOnlyWithoutSubTypesOrProducts()
    {
        string parent = Add(Site.NewName(), "root"), child = Add(Site.NewName(), parent), used = Add(Site.NewName(), "root");
        // The type id is parsed as an integer and given a product, which should block its
        // deletion.
        ProductTests.Add(Site.NewName(), int.Parse(used), 0);
        Assert.False((bool)Site.Json(new DelType(), "id", parent)["success"]);
        Assert.False((bool)Site.Json(new DelType(), "id", used)["success"]);
        Assert.True((bool)Site.Json(new DelType(), "id", child)["success"]);
        // Deleting the only child leaves the parent with an empty children list.
        Assert.Empty(Tree(parent));
        Assert.Contains(Tree("root"), t => (string)t["id"] == used);
    }
}
