<%@ WebHandler Language="C#" Class="UpdateDepot" %>
