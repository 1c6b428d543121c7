<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RegSuccess.aspx.cs" Inherits="RegSuccess" %>
<%@ Register Src="Control/top.ascx" TagName="top" TagPrefix="uc1" %>
<%@ Register Src="Control/footer.ascx" TagName="footer" TagPrefix="uc2" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server" id="Head1"><title>示例商城用户注册</title><link rel="stylesheet" type="text/css" href="Styles/common.css" /><link href="Styles/regInfo.css" rel="stylesheet" type="text/css" /></head>
<body>
    <form id="form1" runat="server">

    <uc1:top ID="top1" runat="server" />
      
      <div>
      
      
      </div>
    
    <uc2:footer ID="footer1" runat="server" />
    </form>
</body>
</html>
