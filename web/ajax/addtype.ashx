<%@ WebHandler Language="C#" Class="AddType" %>
