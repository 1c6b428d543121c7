<%@ WebHandler Language="C#" Class="DelDepot" %>
