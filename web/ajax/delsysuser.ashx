<%@ WebHandler Language="C#" Class="DelSysUser" %>
