<%@ WebHandler Language="C#" Class="getAllCustomer" %>
