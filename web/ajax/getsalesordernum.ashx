<%@ WebHandler Language="C#" Class="getSalesOrderNum" %>
