// Stub: stands in for CuteEditor.UploadModule, the upload module of a commercial editor that no
// registry serves. It holds none of the editor's built-in resources; add-on uploads are saved for real.
using System;
using System.IO;
using System.Web;

namespace CuteEditor
{
	public static class UploadModule
	{
		/// <summary>
		/// Serves the editor's built-in resources; this stand-in has none, so it never handles a request.
		/// </summary>
		public static bool HandleResource(HttpContext context)
		{
			return false;
		}

		/// <summary>
		/// Saves each posted file under ~/uploads/ with a new unique name and writes back the saved
		/// file's site path, one a line; false when no file was posted.
		/// </summary>
		public static bool HandleAddonUpload(HttpContext context)
		{
			HttpFileCollection files = context.Request.Files;
			if (files.Count == 0)
			{
				return false;
			}
			string folder = context.Server.MapPath("~/uploads/");
			Directory.CreateDirectory(folder);
			for (int i = 0; i < files.Count; i++)
			{
				string name = Guid.NewGuid().ToString("N") + Path.GetExtension(files[i].FileName);
				files[i].SaveAs(Path.Combine(folder, name));
				context.Response.Write(VirtualPathUtility.ToAbsolute("~/uploads/" + name) + "\n");
			}
			return true;
		}
	}
}
