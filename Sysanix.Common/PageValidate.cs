/*
 * Checks that a string holds only ASCII digits: "007" passes, while "", null, "1.5" and "12\n"
 * fail.
 */
using System.Text.RegularExpressions;

namespace Sysanix.Common
{
	public class PageValidate
	{
		private static readonly Regex RegNumber = new Regex(@"\A[0-9]+\z");

		/// <summary>
		/// 是否为数字串：一位或多位 0-9，别无其他
		/// </summary>
		public static bool IsNumber(string inputData)
		{
			return inputData != null && RegNumber.IsMatch(inputData);
		}
	}
}
