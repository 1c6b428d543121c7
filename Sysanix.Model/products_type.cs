/*
 * Serializable type node, recursive through a children list of the same class so types can nest;
 * parent_id is an integer link kept beside it.
 */
using System;
using System.Collections.Generic;

namespace Sysanix.Model
{
	/// <summary>
	/// 商品类型（无限级）
	/// </summary>
	[Serializable]
	public class products_type
	{
		public int type_id { get; set; }
		public string type_name { get; set; }
		public string description { get; set; }
		public int parent_id { get; set; }
		public int state { get; set; }
		/// <summary>
		/// Null unless set, since nothing here creates the list.
		/// </summary>
		public List<products_type> children { get; set; }
	}
}
