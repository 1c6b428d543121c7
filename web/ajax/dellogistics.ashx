<%@ WebHandler Language="C#" Class="Dellogistics" %>
