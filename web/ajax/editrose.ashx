<%@ WebHandler Language="C#" Class="EditRose" %>
