using System.Configuration;

namespace Sysanix.Common
{
	public class ConfigHelper
	{
		/// <summary>
		/// appSettings 中 key 的整数值，没有时为 0
		/// </summary>
		public static int GetConfigInt(string key)
		{
			int result;
			int.TryParse(ConfigurationManager.AppSettings[key], out result);
			return result;
		}
	}
}
