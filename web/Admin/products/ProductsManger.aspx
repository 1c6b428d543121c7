<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductsManger.aspx.cs" Inherits="Admin_products_ProductsManger" %>
<%@ Import Namespace="Sysanix.BLL" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>商品管理</title>
    <link rel="stylesheet" type="text/css" href="../js/ext/resources/css/ext-all.css" media="all" />
    <META HTTP-EQUIV="Pragma" CONTENT="no-cache">
    <META HTTP-EQUIV="Cache-Control" CONTENT="no-cache">
    <link rel="stylesheet" type="text/css" href="../css/ext-common.css"  media="all"/>
</head>
<body>
 
    <div  id='grid-div' style="margin-top:8px; margin-left:5px; width:99%">
    
    </div>
</body>
</html>
