/*
 * Each Browser keeps its own cookies and does not follow redirects, so a sign-in's 302 and its
 * Location can be checked and sessions from different users stay apart.
 */
using System.Net;
using System.Net.Http;
using Xunit;

/// <summary>
/// Pages and the upload handler, over HTTP on the site that run.sh serves.
/// </summary>
public class PageTests
{
    [Fact]
    public void SignInGoesToTheHomeAndAWrongPasswordShowsTheFormAgain()
    {
        Browser browser = new Browser();
        HttpResponseMessage wrong = browser.SignIn("admin", "wrong");
        // A wrong password answers 200 with the form and the error text again.
        Assert.Equal(HttpStatusCode.OK, wrong.StatusCode);
        Assert.Contains("用户名或密码错误！", Browser.Body(wrong));
        HttpResponseMessage right = browser.SignIn("admin", "admin");
        // Found is visible only because Browser does not follow redirects.
        Assert.Equal(HttpStatusCode.Found, right.StatusCode);
        Assert.EndsWith("index.aspx", right.Headers.Location.ToString());
    }

    [Fact]
    public void AdminPageNeedsItsRight()
    {
        Browser admin = new Browser(), other = new Browser();
        admin.SignIn("admin", "admin");
        Assert.Contains("仓库配置管理", admin.Text("Admin/c/DepotManger.aspx"));
        // Rights 1, 2, 3 and 5 do not open the depot page; the third browser has no session at all
        // and gets the same plain 没有权限.
        string user = Site.NewUser("1,2,3,5");
        other.SignIn(user, user);
        Assert.Equal("没有权限", other.Text("Admin/c/DepotManger.aspx"));
        Assert.Equal("没有权限", new Browser().Text("Admin/c/DepotManger.aspx"));
    }

    [Fact]
    public void AreaManagerShowsItsHeadText()
    {
        Browser browser = new Browser();
        browser.SignIn("admin", "admin");
        string page = browser.Text("Admin/c/AreaManger.aspx");
        int script = page.IndexOf("c/js/area.js");
        Assert.Contains("地区管理", page);
        // ext-all.css must come before the area script and ext-common.css after it, so the order
        // of the head tags matters.
        Assert.True(page.IndexOf("ext-all.css") < script && script < page.IndexOf("ext-common.css"));
        Assert.Contains("id=\"treeList\"", page);
    }

    [Fact]
    public void HomePagesShowHeaderAndFooter()
    {
        Browser browser = new Browser();
        browser.SignIn("admin", "admin");
        string home = browser.Text("Admin/index.aspx");
        Assert.Contains("登出", home);
        Assert.Contains("中文", home);
        Assert.Contains("版权所有", home);
        // RegSuccess.aspx carries a different header, checked by 免费注册, but the same footer text.
        string shop = browser.Text("RegSuccess.aspx");
        Assert.Contains("免费注册", shop);
        Assert.Contains("版权所有", shop);
    }

    [Fact]
    public void UploadSavesThePostedFile()
    {
        Browser browser = new Browser();
        MultipartFormDataContent form = new MultipartFormDataContent();
        // One form part named file with file name note.txt; its extension is kept on the saved
        // name.
        form.Add(new StringContent("上传的内容"), "file", "note.txt");
        string path = Browser.Body(browser.Post("ajax/uploader.ashx", form)).Trim();
        Assert.Matches("^/uploads/[0-9a-f]{32}\\.txt$", path);
        Assert.Equal("上传的内容", browser.Text(path.TrimStart('/')));
        // An empty multipart post holds no file, and the handler answers with the plain text
        // Unknown Request Type.
        Assert.Equal("Unknown Request Type", Browser.Body(browser.Post("ajax/uploader.ashx", new MultipartFormDataContent())));
    }
}
