<%@ WebHandler Language="C#" Class="DelType" %>
