<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="index" %>
<%@ Register Src="Control/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="~/Control/footer.ascx" TagName="footer" TagPrefix="uc2" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>后台管理</title>
</head>
<body>
    <form id="form1" runat="server">
    <uc1:top ID="top1" runat="server" />
    <ul>
        <li><a href="sys/SysUser.aspx">用户管理</a></li>
        <li><a href="sys/SysRose.aspx">角色管理</a></li>
        <li><a href="sys/MySet.aspx">个人设置</a></li>
        <li><a href="c/AreaManger.aspx">地区管理</a></li>
        <li><a href="c/DepotManger.aspx">仓库配置管理</a></li>
        <li><a href="c/LogisticsManger.aspx">物流公司管理</a></li>
        <li><a href="products/ProductsTypeManger.aspx">商品类型管理</a></li>
        <li><a href="products/ProductsBrandManger.aspx">商品品牌管理</a></li>
        <li><a href="products/ProductsManger.aspx">商品管理</a></li>
        <li><a href="Sales/SalesOrderAdd.aspx">销售订单录入</a></li>
        <li><a href="Sales/SalesOrderManger.aspx">销售订单管理</a></li>
        <li><a href="Sales/MySalesOrderList.aspx">我的销售订单</a></li>
    </ul>
    <uc2:footer ID="footer1" runat="server" />
    </form>
</body>
</html>
