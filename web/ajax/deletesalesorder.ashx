<%@ WebHandler Language="C#" Class="DeleteSalesOrder" %>
