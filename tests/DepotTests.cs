using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

public class DepotTests
{
    [Fact]
    public void AddedDepotIsListed()
    {
        string name = "仓库" + Guid.NewGuid().ToString("N");
        Assert.True((bool)Site.Json(new AddDepot(), "depot.depot_name", name)["success"]);
        JArray root = (JArray)Site.Json(new getAllDepot())["root"];
        Assert.Contains(root, d => (string)d["depot_name"] == name && (int)d["state"] == 0);
    }
}
