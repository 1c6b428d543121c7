<%@ WebHandler Language="C#" Class="GetAllBrand" %>
