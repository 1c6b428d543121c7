<%@ WebHandler Language="C#" Class="Sysanix.Web.ajax.product_brand.AddBrand" %>
