<%@ WebHandler Language="C#" Class="AddOrderDetail" %>
