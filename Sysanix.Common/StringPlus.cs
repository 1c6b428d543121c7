namespace Sysanix.Common
{
	public class StringPlus
	{
		/// <summary>
		/// 值不为 null 且不为空串
		/// </summary>
		public static bool checkValue(string value)
		{
			return !string.IsNullOrEmpty(value);
		}
	}
}
