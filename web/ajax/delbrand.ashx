<%@ WebHandler Language="C#" Class="Delbrand" %>
