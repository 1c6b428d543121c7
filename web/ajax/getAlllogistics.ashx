<%@ WebHandler Language="C#" Class="getAlllogistics" %>
