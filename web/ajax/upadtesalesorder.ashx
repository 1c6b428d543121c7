<%@ WebHandler Language="C#" Class="UpadteSalesOrder" %>
