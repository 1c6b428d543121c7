<%@ WebHandler Language="C#" Class="addCustomer" %>
