/*
 * Tests role handlers for add, list, edit and delete, and for setting a role's rights. Rights are
 * resource ids that come back joined by commas in the msg field. Role 1 holds every listed right
 * and cannot be deleted, while a new role with no user is deleted together with its rights.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Sysanix.BLL;
using Xunit;

public class RoseTests
{
    static int Add(string name)
    {
        Assert.True((bool)Site.Json(new AddRose(), "rose.rose_name", name, "rose.des", "说明")["success"]);
        return (int)Site.Json(new GetAllRose())["root"].Single(r => (string)r["rose_name"] == name)["rid"];
    }

    static string Rights(int rid)
    {
        // This handler answers the rights in msg, not in a root list.
        return (string)Site.Json(new GetSysRescourceByRoseId(), "rid", rid.ToString())["msg"];
    }

    [Fact]
    public void AddedRoleIsListedWithTheSeedRole()
    {
        string name = Site.NewName();
        Add(name);
        JToken root = Site.Json(new GetAllRose())["root"];
        Assert.Contains(root, r => (string)r["rose_name"] == "系统管理员");
        Assert.Contains(root, r => (string)r["rose_name"] == name && (string)r["des"] == "说明");
    }

    [Fact]
    public void EditRenamesTheRole()
    {
        int rid = Add(Site.NewName());
        Assert.True((bool)Site.Json(new EditRose(), "rose.rid", rid.ToString(), "rose.rose_name", "改名", "rose.des", "")["success"]);
        Assert.Equal("改名", new SysRoseBLL().GetModel(rid).rose_name);
        // Editing a rid that is not expected to exist fails.
        Assert.False((bool)Site.Json(new EditRose(), "rose.rid", "999999", "rose.rose_name", "改名")["success"]);
    }

    [Fact]
    public void RoleIsDeletedOnlyWhileNoUserHasIt()
    {
        int free = Add(Site.NewName());
        // The role gets rights first, so the delete must clear them too: afterwards its rights
        // read as an empty string.
        Site.Json(new ASP.updateRoseResource(), "rid", free.ToString(), "rsids", "1,2");
        Assert.True((bool)Site.Json(new DelRose(), "rose_rid", free.ToString())["success"]);
        Assert.Null(new SysRoseBLL().GetModel(free));
        Assert.Equal("", Rights(free));

        JObject held = Site.Json(new DelRose(), "rose_rid", "1");
        Assert.False((bool)held["success"]);
        Assert.NotNull(new SysRoseBLL().GetModel(1));
    }

    [Fact]
    public void AllRightsAreListed()
    {
        JToken root = Site.Json(new GetAllSysResource())["root"];
        // The full resource list, checked in id order.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 8, 9, 10, 11, 12, 13 }, root.Select(r => (int)r["rs_id"]));
    }

    [Fact]
    public void RightsOfARoleBecomeExactlyTheListed()
    {
        Assert.Equal("1,2,3,4,5,8,9,10,11,12,13", Rights(1));
        int rid = Add(Site.NewName());
        Assert.True((bool)Site.Json(new ASP.updateRoseResource(), "rid", rid.ToString(), "rsids", "4,9")["success"]);
        Assert.Equal("4,9", Rights(rid));
        Site.Json(new ASP.updateRoseResource(), "rid", rid.ToString(), "rsids", "5");
        // Each update replaces the whole set: after 4,9 and then 5, only 5 remains.
        Assert.Equal("5", Rights(rid));
    }
}
