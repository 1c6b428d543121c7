<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LogisticsManger.aspx.cs"
    Inherits="Admin_c_LogisticsManger" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>物流公司管理</title>
    <link rel="stylesheet" type="text/css" media="all" href="../js/ext/resources/css/ext-all.css" />

    <script type="text/javascript" src="/manager/js/ext/adapter/ext/ext-base.js"></script>

    <script type="text/javascript" src="/manager/js/ext/ext-all.js"></script>

    <script type="text/javascript" src="/manager/js/ext/raw/Date.js"></script>

    <script type="text/javascript" src="/manager/js/ext-lang-zh_CN.js"></script>

    <script type="text/javascript" src="/manager/js/ext-common.js"></script>

    <script type="text/javascript" src="logisticsmanger.js"></script>

    <link rel="stylesheet" type="text/css" media="all" href="../css/ext-common.css" />
</head>
<body>
 
    <div  id='grid-div' style="margin-top:8px; margin-left:5px; width:962px">
    
    </div>
</body>
</html>
