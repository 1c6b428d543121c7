<%@ WebHandler Language="C#" Class="Sysanix.Web.Addlogistics" %>
