<%@ WebHandler Language="C#" Class="GetSysUserByPage" %>
