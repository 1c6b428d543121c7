<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SysUser.aspx.cs" Inherits="Admin_sys_SysUser" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>用户管理</title>
    <link rel="stylesheet" type="text/css" media="all" href="../js/ext/resources/css/ext-all.css" />

<script type="text/javascript" src="../js/ext/ext-base.js"></script>
<script type="text/javascript" src="../js/ext/ext-all.js"></script>
<script src="../js/ext/ext-lang-zh_CN.js" type="text/javascript"></script>
<script type="text/javascript" src="../js/common/Ext.ux.js"></script>
<script type="text/javascript" src="../js/common/Ext.ext.js"></script>

<script  type="text/javascript" src="sys/js/sysuser.js" ></script>

      <link rel="stylesheet" type="text/css" media="all" href="../css/ext-common.css"/>
</head>
<body>
 
    <div  id='grid-div' style="margin-top:8px; margin-left:5px; width:962px">
    
    </div>
</body>
</html>
