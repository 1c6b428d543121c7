/*
 * Serializable property bag for one customer record: login name and password, contact and account
 * text, and integer types, rank and state fields that the customer tests post and read back.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 客户
	/// </summary>
	[Serializable]
	public class c_customer
	{
		public int id { get; set; }
		public string username { get; set; }
		public string password { get; set; }
		public int types { get; set; }
		public string c_name { get; set; }
		public string c_code { get; set; }
		public string tariffline { get; set; }
		public string tel { get; set; }
		public string mobile { get; set; }
		public string email { get; set; }
		public string link_men { get; set; }
		public string address { get; set; }
		public string account_info { get; set; }
		public string prestige_info { get; set; }
		public string remark { get; set; }
		/// <summary>
		/// The customer tests read rank 2 back after posting it, and 0 when no rank was posted.
		/// </summary>
		public int rank { get; set; }
		public int state { get; set; }
	}
}
