<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SalesOrderManger.aspx.cs" Inherits="Admin_Sales_SalesOrderManger" %>



<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>销售订单管理</title>
    <link rel="stylesheet" type="text/css" media="all" href="../js/ext/resources/css/ext-all.css" />

<style type="text/css">

/* for org.yugui.client.Radio */
.radio {
	width: 16px;
	height: 16px;
	background-position: center center;
	background-repeat: no-repeat;
}

.un-radio {
	background-image: url('http://static.example/Scripts/ext/widgets/Radio.png');
}

.x-form-field-wrap .quote-normal {
	background: transparent url('http://static.example/Scripts/ext/widgets/Radio.png')  center center no-repeat;
}
.radio-normal {
	background-image: url('http://static.example/Scripts/ext/widgets/Radio.gif');
}

.ar-hover{
background:#9999CC
}

.x-grid3-cell-noclick-red div , .x-grid3-row-noclick-red div {
color: red;
cursor: default;
}

</style>
<link rel="stylesheet" type="text/css" media="all" href="../css/ext-common.css"/>
</head>

<body>
 
    <div  id='grid-div' style="margin-top:8px; margin-left:5px; width:98%">
    
    </div>
</body>
</html>
