/*
 * Hands each request to the upload module, trying resources before add-on uploads, and reports
 * unrecognised requests as an unknown type.
 */
using System;
using System.Web;
using CuteEditor;

/// <summary>
/// AjaxUploader 的摘要说明
/// </summary>
public class CuteEditor_AjaxUploader : IHttpHandler 
{
    public void ProcessRequest(HttpContext context)
    {
        if (UploadModule.HandleResource(context))
            return;

        if (UploadModule.HandleAddonUpload(context))
            return;

        context.Response.Write("Unknown Request Type");        
    }

    public bool IsReusable
    {
        // ASP.NET will not reuse this instance for later requests.
        get { return false; }
    }

}
