<%@ WebHandler Language="C#" Class="EditSysUser" %>
