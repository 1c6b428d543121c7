<%@ WebHandler Language="C#" Class="AddDepot" %>
