/*
 * Serializable depot record: an id, a name and an integer state.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 仓库
	/// </summary>
	[Serializable]
	public class c_depot
	{
		public int depot_id { get; set; }
		public string depot_name { get; set; }
		public int state { get; set; }
	}
}
