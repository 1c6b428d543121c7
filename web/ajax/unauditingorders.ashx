<%@ WebHandler Language="C#" Class="UnAuditingOrders" %>
