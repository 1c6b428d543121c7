<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="top.ascx.cs" Inherits="Control_top" %>
<div class="top">
    <asp:HyperLink ID="hl_log" runat="server">登录</asp:HyperLink>
    <asp:HyperLink ID="hl_reg" runat="server"></asp:HyperLink>
    <asp:HyperLink ID="hl_return" runat="server"></asp:HyperLink>
</div>
