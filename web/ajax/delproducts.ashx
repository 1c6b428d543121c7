<%@ WebHandler Language="C#" Class="DelProducts" %>
