/*
 * Builds the admin header bar on each page load. Each label text is read from the "str01" global
 * resource file, with a hardcoded fallback, and is concatenated with session values into HTML
 * literals. Only the language label falls back to a database value, fetched through ExecuteSql
 * into the shared Sqlds field, so the query must run before Sqlds is read.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class Admin_Control_top : System.Web.UI.UserControl
{
    /// <summary>
    /// Result of the last ExecuteSql call.
    /// </summary>
    protected System.Data.DataSet Sqlds;

    /// <summary>
    /// Replaces Sqlds with the whole result set of the given SQL text, so later reads see only the
    /// most recent call.
    /// </summary>
    protected void ExecuteSql(string sql)
    {
        Sqlds = Sysanix.DAL.DbHelperSQL.Query(sql);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        object resource;

        if ((HttpContext.GetGlobalResourceObject("str01", "Welcome") == null))
        {
            resource = "欢迎使用本系统";
        }
        else
        {
            resource = HttpContext.GetGlobalResourceObject("str01", "Welcome");
        }
        // Session values are concatenated as they are, and a missing key adds an empty string.
        ltlUserUnit.Text = "&nbsp;&nbsp;<a href=\"males/realtime/index.aspx?to_page=DKList\"><u>" + resource.ToString().Trim() + "</u><font color=\"black\">&nbsp;&nbsp;" + Session["USER_UNITNAME"] + ":\r&nbsp;" + Session["T12_101"] + "</font></a>";

        object LANGBASE;
        // Runs on every load, even when the resource lookup below leaves the result unused.
        ExecuteSql("Select * from T12_ISPETZHUANYIN where rowguid = 1");

        if ((HttpContext.GetGlobalResourceObject("str01", "Language") == null))
        {
            // Takes the first row of the first table, and an empty result makes this indexing
            // throw.
            LANGBASE = Sqlds.Tables[0].Rows[0]["WEBZHUANYINZW"];
        }
        else
        {
            LANGBASE = HttpContext.GetGlobalResourceObject("str01", "Language");
        }
        ltlLANGBASE.Text = "<a href=\"index.aspx\">" + "&nbsp;&nbsp;&nbsp;<font color=\"black\" >" + LANGBASE + "</font>" + "</a>";



        object Manage;
        object Copyright;
        if ((HttpContext.GetGlobalResourceObject("str01", "Manage") == null))
        {
            Manage = "运行管理";
        }
        else
        {
            Manage = HttpContext.GetGlobalResourceObject("str01", "Manage");
        }
        if ((HttpContext.GetGlobalResourceObject("str01", "Copyright") == null))
        {
            Copyright = "版权";
        }
        else
        {
            Copyright = HttpContext.GetGlobalResourceObject("str01", "Copyright");
        }
        ltlOle.InnerHtml = " " + Manage + " &gt; " + Copyright + " <a href=\"#\" target=\"_blank\">fffff</a>&nbsp; &nbsp; V1.0.0 更新:2015-01";
        ltlLogin.InnerHtml = "&nbsp;&nbsp;<a href=\"Login.aspx\">[<font color=\"black\">登出</font>]</a>";
    }

}
