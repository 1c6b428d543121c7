<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProductsTypeManger.aspx.cs" Inherits="Admin_products_ProductsTypeManger" EnableEventValidation="true" ValidateRequest="true" %>



<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>商品类型管理</title>
    <link href="../js/ext/resources/css/ext-all.css" rel="stylesheet" type="text/css" media="all" />
    <style type="text/css">
        #datatype input, #datatype select, #attributegroupForm input, #attributegroupForm select
        {
            width: 150px;
        }
        #textFrom input, #textFrom textarea
        {
            width: 150px;
        }
        #propertyTemplateForm input, #propertyTemplateForm select
        {
            width: 150px;
        }
    </style>
    <link href="../css/ext-common.css" rel="stylesheet" type="text/css" media="all" />
</head>
<body>
    <div id="treeList" style="margin-top:8px; width:300px">
    
    </div>
</body>
</html>
