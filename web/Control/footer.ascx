<%@ Control Language="C#" Inherits="ASP.control_footer_ascx" ClassName="footer_ascx" %>
