// Stub: stands in for JavaScriptConvert, the old Json.NET name that every handler calls, which no
// registry serves any more. It hands on to the served package Newtonsoft.Json.
namespace Newtonsoft.Json
{
	public static class JavaScriptConvert
	{
		public static string SerializeObject(object value)
		{
			return JsonConvert.SerializeObject(value);
		}
	}
}
