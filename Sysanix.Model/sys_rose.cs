/*
 * Serializable role record: numeric rid, name and description.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 角色
	/// </summary>
	[Serializable]
	public class sys_rose
	{
		public int rid { get; set; }
		public string rose_name { get; set; }
		public string des { get; set; }
	}
}
