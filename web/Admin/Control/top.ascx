<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="top.ascx.cs" Inherits="Admin_Control_top" %>
<table width="100%" class="top">
    <tr>
        <td><asp:Literal ID="ltlUserUnit" runat="server" /><asp:Literal ID="ltlLANGBASE" runat="server" /></td>
        <td align="right"><span id="ltlOle" runat="server"></span><span id="ltlLogin" runat="server"></span></td>
    </tr>
</table>
