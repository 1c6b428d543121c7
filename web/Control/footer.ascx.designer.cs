namespace ASP {
    
    
    /// <summary>
    /// control_footer_ascx 的类。
    /// </summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>        
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class control_footer_ascx : global::Control_footer {

        public control_footer_ascx() {
            this.AppRelativeVirtualPath = "~/Control/footer.ascx";
        }

        private void BuildControlTree(control_footer_ascx control) {
            global::System.Web.UI.IParserAccessor parser = control;
            parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n<div style=\"CLEAR: both\"></div>\r\n<div \r\nclass=bottom>关于我们&nbsp;|&nbsp;联系我们&nbsp;|&nbsp;广告服务&nbsp;|&nbsp;人才招聘&nbsp;|&nbsp;示例社区&nbsp;|&nbsp;商品评价&nbsp; \r\n|&nbsp; 友情链接<BR>深圳市备案编号：090900000 粤ICP证000000号<BR>Copyright©2004-2010 版权所有 \r\n</div>"));
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree(this);
        }
    }
}
