<%@ WebHandler Language="C#" Class="getSalesOrderList" %>
