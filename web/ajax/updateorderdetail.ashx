<%@ WebHandler Language="C#" Class="UpdateOrderDetail" %>
