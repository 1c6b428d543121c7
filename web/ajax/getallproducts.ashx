<%@ WebHandler Language="C#" Class="getAllProducts" %>
