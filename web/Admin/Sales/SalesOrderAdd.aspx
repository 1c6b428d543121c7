<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesOrderAdd.aspx.cs" Inherits="Admin_Sales_SalesOrderAdd" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title></title>
    <link rel="stylesheet" type="text/css" media="all" href="../js/ext/resources/css/ext-all.css" />
    <link rel="stylesheet" type="text/css" media="all" href="../css/ext-common.css" />
</head>
<body>
   <div id="add-win"></div>
</body>
</html>
