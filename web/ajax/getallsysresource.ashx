<%@ WebHandler Language="C#" Class="GetAllSysResource" %>
