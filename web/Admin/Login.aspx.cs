using System;
using Sysanix.BLL;

public partial class Admin_Login : System.Web.UI.Page
{
    /// <summary>
    /// A plain request signs out and shows the form; a posted user name and password that match
    /// sys_user sign in and go to index.aspx, a wrong pair shows the form again with a message.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.HttpMethod != "POST")
        {
            BaseLogin.logout(Context);
        }
        else if (BaseLogin.login(Context, Request.Form["username"], Request.Form["password"]))
        {
            Response.Redirect("index.aspx");
        }
        else
        {
            ltlMsg.Text = "<p>用户名或密码错误！</p>";
        }
    }
}
