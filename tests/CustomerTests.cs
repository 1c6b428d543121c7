/*
 * Tests customer handlers for adding, searching by name and state, and updating, including the
 * refusal of a user name or email already in use. Add posts c.-prefixed fields and returns the
 * handler's JSON; Find posts the search text under coutomer_name together with a state and returns
 * the matching rows.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Sysanix.BLL.c;
using Xunit;

public class CustomerTests
{
    static JObject Add(string username, string email)
    {
        return Site.Json(new addCustomer(), "c.username", username, "c.password", "pw", "c.c_name", "客户" + username,
            "c.email", email, "c.rank", "2", "c.tel", "123");
    }

    static JToken[] Find(string name, string state)
    {
        return Site.Json(new getAllCustomer(), "coutomer_name", name, "state", state)["root"].ToArray();
    }

    [Fact]
    public void AddedCustomerIsFoundByNameAndState()
    {
        string name = Site.NewName();
        Assert.True((bool)Add(name, name + "@example.com")["success"]);
        // An empty state matches any state; state 0 finds the new customer and state 1 does not,
        // so a new customer is stored with state 0.
        JToken customer = Find(name, "").Single();
        Assert.Equal("客户" + name, (string)customer["c_name"]);
        Assert.Equal(2, (int)customer["rank"]);
        Assert.Single(Find(name, "0"));
        Assert.Empty(Find(name, "1"));
        string bare = Site.NewName();
        // Posted without rank, email or tel; its rank then reads 0.
        Assert.True((bool)Site.Json(new addCustomer(), "c.username", bare, "c.password", "pw", "c.c_name", "客户" + bare)["success"]);
        Assert.Equal(0, (int)Find(bare, "").Single()["rank"]);
    }

    [Fact]
    public void TakenUserNameOrEmailIsRefused()
    {
        string name = Site.NewName();
        Add(name, name + "@example.com");
        // The name clash is reported even though no email was posted.
        Assert.Equal("用户名已经存在", (string)Add(name, "")["msg"]);
        JObject email = Add(Site.NewName(), name + "@example.com");
        Assert.False((bool)email["success"]);
        Assert.Equal("邮箱已经存在", (string)email["msg"]);
    }

    [Fact]
    public void UpdateChangesTheCustomerButNotToATakenEmail()
    {
        string name = Site.NewName(), other = Site.NewName();
        Add(name, name + "@example.com");
        Add(other, other + "@example.com");
        string id = (string)Find(name, "")[0]["id"];
        // Moving to another customer's email is refused, yet keeping the customer's own email
        // passes, so the email check leaves out the customer being updated.
        JObject taken = Site.Json(new UpdateCustomer(), "c.id", id, "c.username", name, "c.password", "pw", "c.c_name", "新" + name,
            "c.email", other + "@example.com", "c.rank", "3");
        Assert.Equal("邮箱已经存在", (string)taken["msg"]);
        Assert.True((bool)Site.Json(new UpdateCustomer(), "c.id", id, "c.username", name, "c.password", "pw", "c.c_name", "新" + name,
            "c.email", name + "@example.com", "c.rank", "3")["success"]);
        Assert.Equal(3, new CustomerBLL().GetModel(int.Parse(id)).rank);
        // Searching by the new c_name finds exactly one row, so the name filter also matches
        // c_name.
        Assert.Single(Find("新" + name, ""));
    }
}
