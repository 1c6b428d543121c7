<%@ WebHandler Language="C#" Class="getMySalesOrderList" %>
