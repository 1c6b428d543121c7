using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using Newtonsoft.Json.Linq;
using Sysanix.BLL;
using Xunit;

/// <summary>
/// Calls a handler as the site does: a real HttpContext holding the form values, with a session
/// signed in through BaseLogin.
/// </summary>
static class Site
{
    static Site()
    {
        // The first HttpContext starts System.Web's runtime, which swaps the test's configuration
        // for an empty web one, so the connection string is read before that.
        Assert.NotNull(Sysanix.DAL.DbHelperSQL.connectionString);
    }

    public static string Call(IHttpHandler handler, params string[] form)
    {
        return CallAs("admin", "admin", handler, form);
    }

    public static string CallAs(string username, string password, IHttpHandler handler, params string[] form)
    {
        string query = string.Join("&", Enumerable.Range(0, form.Length / 2)
            .Select(i => HttpUtility.UrlEncode(form[2 * i]) + "=" + HttpUtility.UrlEncode(form[2 * i + 1])));
        StringWriter writer = new StringWriter();
        HttpContext context = new HttpContext(new HttpRequest("", "http://127.0.0.1/ajax/handler.ashx", query), new HttpResponse(writer));
        SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("test",
            new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
        if (username != null)
        {
            Assert.True(BaseLogin.login(context, username, password));
        }
        handler.ProcessRequest(context);
        return writer.ToString();
    }

    public static JObject Json(IHttpHandler handler, params string[] form)
    {
        return JObject.Parse(Call(handler, form));
    }

    public static string NewName()
    {
        return "t" + System.Guid.NewGuid().ToString("N").Substring(0, 16);
    }

    /// <summary>
    /// A user whose role holds only the rights listed ("1,3"); the password is the user name.
    /// </summary>
    public static string NewUser(string rights)
    {
        string name = NewName();
        SysRoseBLL roses = new SysRoseBLL();
        int rid = roses.Add(new Sysanix.Model.sys_rose { rose_name = name });
        roses.UpdateRoseResource(rid, rights);
        new SysUserBLL().Add(new Sysanix.Model.sys_user { rid = rid, username = name, password = name, realname = name });
        return name;
    }
}

/// <summary>
/// The site that `run.sh test` serves, reached over HTTP at SITE_URL.
/// </summary>
class Browser
{
    public static readonly string Url = System.Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8081/";
    readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient(
        new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer(), AllowAutoRedirect = false })
        { BaseAddress = new System.Uri(Url) };

    public System.Net.Http.HttpResponseMessage Get(string path)
    {
        return client.GetAsync(path).Result;
    }

    public System.Net.Http.HttpResponseMessage Post(string path, System.Net.Http.HttpContent content)
    {
        return client.PostAsync(path, content).Result;
    }

    public string Text(string path)
    {
        return Body(Get(path));
    }

    public static string Body(System.Net.Http.HttpResponseMessage response)
    {
        return response.Content.ReadAsStringAsync().Result;
    }

    public System.Net.Http.HttpResponseMessage SignIn(string username, string password)
    {
        Get("Admin/Login.aspx");
        return Post("Admin/Login.aspx", new System.Net.Http.FormUrlEncodedContent(new[] {
            new System.Collections.Generic.KeyValuePair<string, string>("username", username),
            new System.Collections.Generic.KeyValuePair<string, string>("password", password) }));
    }
}
