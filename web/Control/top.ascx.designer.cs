public partial class Control_top {
    protected global::System.Web.UI.WebControls.HyperLink hl_log;
    protected global::System.Web.UI.WebControls.HyperLink hl_reg;
    protected global::System.Web.UI.WebControls.HyperLink hl_return;
}
