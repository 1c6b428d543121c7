<%@ WebHandler Language="C#" Class="UpdateCustomer" %>
