<%@ WebHandler Language="C#" Class="UpdateType" %>
