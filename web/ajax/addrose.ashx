<%@ WebHandler Language="C#" Class="AddRose" %>
