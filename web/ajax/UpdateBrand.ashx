<%@ WebHandler Language="C#" Class="UpdateBrand" %>
