/*
 * Holds a permission number, rs_id, together with its name.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 权限：rs_id 即页面和处理程序检查的权限编号
	/// </summary>
	[Serializable]
	public class sys_resource
	{
		public int rs_id { get; set; }
		public string rs_name { get; set; }
	}
}
