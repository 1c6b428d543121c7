<%@ WebHandler Language="C#" Class="getAllAreaById" %>
