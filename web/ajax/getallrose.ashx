<%@ WebHandler Language="C#" Class="GetAllRose" %>
