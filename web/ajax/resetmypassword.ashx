<%@ WebHandler Language="C#" Class="resetMyPassWord" %>
