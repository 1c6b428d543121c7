<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MySalesOrderList.aspx.cs" Inherits="Admin_Sales_MySalesOrderList" %>

<!DOCTYPE html PUBLIC 
"-//W3C//DTD XHTML 1.0 Transitional//EN" 
"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>我的销售订单管理</title>
    <link rel="stylesheet" type="text/css" media="all"  href="../js/ext/resources/css/ext-all.css" />
<style type="text/css">
            /*line 245*/
            .x-selectable, .x-selectable * {
                -moz-user-select: text!important;
                -khtml-user-select: text!important;
            }  </style>
    <link rel="stylesheet" type="text/css" media="all"  href="../css/ext-common.css" />
</head>
<body>
 
    <div  id='grid-div' style="margin-top:8px; margin-left:5px; width:98%">
    
    </div>
</body>
</html>
