<%@ WebHandler Language="C#" Class="getAllDepot" %>
