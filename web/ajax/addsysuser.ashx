<%@ WebHandler Language="C#" Class="AddSysUser" %>
