<%@ WebHandler Language="C#" Class="CuteEditor_AjaxUploader" %>
