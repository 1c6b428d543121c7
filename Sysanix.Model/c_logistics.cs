/*
 * Serializable logistics company record: id, name and free-text description.
 */
using System;

namespace Sysanix.Model
{
	/// <summary>
	/// 物流公司
	/// </summary>
	[Serializable]
	public class c_logistics
	{
		public int id { get; set; }
		public string logistics_name { get; set; }
		public string description { get; set; }
	}
}
