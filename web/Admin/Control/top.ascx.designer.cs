public partial class Admin_Control_top {
    protected global::System.Web.UI.WebControls.Literal ltlUserUnit;
    protected global::System.Web.UI.WebControls.Literal ltlLANGBASE;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ltlOle;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ltlLogin;
}
