<%@ WebHandler Language="C#" Class="ASP.updateRoseResource" %>
