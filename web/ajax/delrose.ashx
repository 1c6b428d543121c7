<%@ WebHandler Language="C#" Class="DelRose" %>
