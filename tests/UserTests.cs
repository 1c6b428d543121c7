/*
 * Tests the system-user handlers with users made under fresh names. Add sends a fixed rid,
 * password and state, and builds the realname from a prefix plus the name so FindByRealname can
 * find it. Lookups read the paged JSON: "totalProperty" holds the match count and "root" holds the
 * rows. Some tests create users through Site.NewUser and call handlers as that user through
 * Site.CallAs.
 */
using Newtonsoft.Json.Linq;
using Sysanix.BLL;
using Xunit;

public class UserTests
{
    static JObject Add(string name)
    {
        return Site.Json(new AddSysUser(), "user.rid", "1", "user.username", name, "user.password", "pw",
            "user.realname", "实名" + name, "user.state", "0");
    }

    static JObject FindByRealname(string realname)
    {
        // Asks for the first page of at most 10 rows whose realname matches.
        return Site.Json(new GetSysUserByPage(), "realname", realname, "limit", "10", "start", "0");
    }

    [Fact]
    public void AddedUserIsFoundByRealname()
    {
        string name = Site.NewName();
        Assert.True((bool)Add(name)["success"]);
        JObject page = FindByRealname("实名" + name);
        // A count of exactly 1 relies on the name being unique.
        Assert.Equal(1, (int)page["totalProperty"]);
        Assert.Equal(name, (string)page["root"][0]["username"]);
    }

    [Fact]
    public void TakenUserNameIsRefused()
    {
        string name = Site.NewName();
        Add(name);
        // A second add with the same username must fail with the duplicate-name message.
        JObject again = Add(name);
        Assert.False((bool)again["success"]);
        Assert.Equal("用户名已经存在！", (string)again["msg"]);
    }

    [Fact]
    public void EditedUserKeepsItsNewValues()
    {
        string name = Site.NewName();
        Add(name);
        // The username stays the same while the realname gets a new prefix, so the lookup below
        // searches for "新名" plus the name.
        Assert.True((bool)Site.Json(new EditSysUser(), "user.rid", "1", "user.username", name, "user.password", "pw2",
            "user.realname", "新名" + name, "user.state", "1", "user.email", "a@b.c")["success"]);
        JToken user = FindByRealname("新名" + name)["root"][0];
        // The rows in the page include the stored password, state and email, so the edit can be
        // checked from them.
        Assert.Equal("pw2", (string)user["password"]);
        Assert.Equal(1, (int)user["state"]);
        Assert.Equal("a@b.c", (string)user["email"]);
    }

    [Fact]
    public void DeletedUserIsGone()
    {
        string name = Site.NewName();
        Add(name);
        // Deletion is keyed by username, after which the realname search finds no users.
        Assert.True((bool)Site.Json(new DelSysUser(), "username", name)["success"]);
        Assert.Equal(0, (int)FindByRealname("实名" + name)["totalProperty"]);
    }

    [Fact]
    public void PasswordChangesOnlyWithTheOldOne()
    {
        string name = Site.NewUser("");
        JObject wrong = JObject.Parse(Site.CallAs(name, name, new resetMyPassWord(), "oldpw", "wrong", "newpw", "new"));
        Assert.False((bool)wrong["success"]);
        Assert.Equal("原密码不正确！", (string)wrong["msg"]);
        // The old password that succeeds is the user name itself, so this is the password of the
        // account that NewUser made here.
        Assert.True((bool)JObject.Parse(Site.CallAs(name, name, new resetMyPassWord(), "oldpw", name, "newpw", "new"))["success"]);
        // Reads the stored model directly through SysUserBLL to confirm the new password was
        // saved.
        Assert.Equal("new", new SysUserBLL().GetModel(name).password);
    }

    [Fact]
    public void WithoutTheRightNothingIsListed()
    {
        string name = Site.NewUser("3");
        // For this user the handler writes an empty body rather than JSON, so the raw string is
        // compared without parsing.
        Assert.Equal("", Site.CallAs(name, name, new GetSysUserByPage(), "realname", ""));
    }
}
