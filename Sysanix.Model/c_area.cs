/*
 * Region row in a parent_id tree; children holds the sub-regions when the area business layer
 * builds the tree.
 */
using System;
using System.Collections.Generic;

namespace Sysanix.Model
{
	/// <summary>
	/// 地区（无限级）
	/// </summary>
	[Serializable]
	public class c_area
	{
		public int id { get; set; }
		public string area_name { get; set; }
		public int parent_id { get; set; }
		public List<c_area> children { get; set; }
	}
}
