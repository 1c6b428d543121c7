<%@ WebHandler Language="C#" Class="delArea" %>
