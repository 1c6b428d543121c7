<%@ WebHandler Language="C#" Class="AddOrder" %>
