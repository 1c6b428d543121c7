<%@ WebHandler Language="C#" Class="GetSysRescourceByRoseId" %>
