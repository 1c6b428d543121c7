<%@ WebHandler Language="C#" Class="AuditingSalesOrder" %>
