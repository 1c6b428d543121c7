<%@ WebHandler Language="C#" Class="updateArea" %>
