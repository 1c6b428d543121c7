/*
 * Builds sales-order numbers: the current time to the second plus a zero-padded four-digit random
 * suffix, drawn under a lock on one shared Random.
 */
using System;

namespace Sysanix.Common
{
	public class MyRandom
	{
		private static readonly Random random = new Random();

		/// <summary>
		/// 新的销售订单编号：当前时间加四位随机数
		/// </summary>
		public static string GetSalesOrderID()
		{
			lock (random)
			{
				return DateTime.Now.ToString("yyyyMMddHHmmss") + random.Next(10000).ToString("0000");
			}
		}
	}
}
