<%@ WebHandler Language="C#" Class="addArea" %>
