<%@ WebHandler Language="C#" Class="Updatelogistics" %>
