/*
 * Serializable system user, linked to a role by rid, with login name, password, real name and
 * contact fields; test users made by Site.NewUser get the name as password.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 系统用户
	/// </summary>
	[Serializable]
	public class sys_user
	{
		public int uid { get; set; }
		public int rid { get; set; }
		public string username { get; set; }
		public string password { get; set; }
		public string realname { get; set; }
		public string department { get; set; }
		public string qq { get; set; }
		public string email { get; set; }
		public string tel { get; set; }
		public int state { get; set; }
	}
}
