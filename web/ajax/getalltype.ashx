<%@ WebHandler Language="C#" Class="GetAllType" %>
