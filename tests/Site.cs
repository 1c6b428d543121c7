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
}
