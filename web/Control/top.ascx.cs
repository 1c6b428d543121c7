/*
 * Switches the header's three links between a signed-in and a signed-out set, choosing by whether
 * both the custname and pwd session values are present.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Control_top : System.Web.UI.UserControl,System.Web.SessionState.IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["custname"] != null && Session["pwd"] != null)
        {
            // The stored name is HTML-encoded before it becomes link text.
            hl_log.Text = HttpUtility.HtmlEncode(Session["custname"].ToString());
            hl_log.NavigateUrl = "#";
            hl_reg.Text = "修改信息";
            hl_return.Text = "退出帐号";
            hl_return.NavigateUrl = "Action/userLoginSub.aspx";
        }
        else
        {
            // If either value is missing, the user counts as signed out, and the return link is
            // blanked.
            hl_log.NavigateUrl = "userLogin.aspx";
            hl_reg.Text = "免费注册";
            hl_reg.NavigateUrl = "agree.aspx";
            hl_return.Text = "";
            hl_return.NavigateUrl = "#";
        }
    }
}
